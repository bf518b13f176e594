using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;
using VBusinessGraphics;
using VCostingHelper;

namespace VCostingQuantity
{
	/// <summary>
	/// The detail state's loading: the selected quantity with the key of the chosen year, area and plan variant
	/// (or of the year view's cell), its fields and grids; the single calculation and the cost-unit chart.
	/// </summary>
	public partial class CostingQuantityDetailState
	{
		// Initialize ------------------------------------------------------------------

		/// <summary>
		/// Shows the data source's selected quantity with its key; coming back from the activities the page
		/// keeps what it shows.
		/// </summary>
		public override void Initialize()
		{
			if (!mCanInitialize && mShadowBo != null && mBo != null)
			{
				mCanInitialize = true;
				mDocumentController.UpdateActions();
				return;
			}
			mCanInitialize = true;
			try
			{
				using (new Guard(mDocumentController))
				{
					GetmBo();
					GetCostingSetup();
					// the company has no accounting analysis code tables to preset
					if (mAnalysisCodesForAccountingTables == null)
						mAnalysisCodesForAccountingTables = new List<FrameworkWrapper.AnalysisCodeTable>();
					mBudgetPeriodsDistributors.Clear();
					mFrame.BPDComboBox.Items.Clear();
					mFrame.BPDComboBox.Items.Add(" ");
					foreach (BudgetPeriodsDistributor bpd in BudgetPeriodsDistributor.GetBudgetPeriodsDistributors(GetOidCostingCompany()))
						mBudgetPeriodsDistributors.Add(bpd.ObjectID, bpd);
					// the combo's entries follow the sorted list (by oid), whose places the page reads back
					foreach (KeyValuePair<string, BudgetPeriodsDistributor> bpd in mBudgetPeriodsDistributors)
						mFrame.BPDComboBox.Items.Add(bpd.Value.Code);
					SetCostingYear();
					if (mController.IsDrillDown)
					{
						// the year view's cell: its year, area and plan variant
						mController.IsDrillDown = false;
						mFrame.CostingYearComboBox.SelectedIndex = mCostingYears.GetIndex(mCostingYears.GetObjectByOid(mController.oidYear));
						mFrame.AreaTypeComboBox.SelectedIndex = mAreaTypes.GetIndex(mController.area);
						if (!string.IsNullOrEmpty(mController.oidPlan))
							mFrame.VComboBoxPlanVariantsDK.SelectedIndex = mPlanVariants.GetIndex(mPlanVariants.GetObjectByOid(mController.oidPlan));
					}
					LoadDistributionKey();
					UpdateOriginalValues();
					FillData();
				}
				mChanged = mShadowBo.IsNew();
				mDocumentController.SetBoInterface(mShadowBo);
			}
			catch (VException e)
			{
				LoadExceptionHandler(e);
			}
			mDocumentController.UpdateActions();
		}

		// FillData --------------------------------------------------------------------

		/// <summary>Shows the working copy: master data, the key's settings, its grids and its amount determination.</summary>
		public override void FillData()
		{
			using (new Guard(mDocumentController))
			{
				CostingQuantityShort qs = mShadowBo.CostingQuantityShort;
				DistributionKey key = mShadowBo.DistributionKey;
				mFrame.CodeEdit.Text = qs.Code;
				mFrame.DescriptionEdit.Text = qs.Description.GetString();
				mFrame.NotesMemo.Text = mShadowBo.Notes;
				mFrame.TypeComboBox.SelectedIndex = Math.Max(0, mTypesNotEmpty.GetIndex(qs.Type));
				mFrame.QUComboBox.SelectedIndex = Math.Max(0, mBaseQuantityUnits.GetIndex(mBaseQuantityUnits.GetObjectByOid(qs.OidQuantityUnit)));
				QUChange();
				mFrame.FromDateField.SetDate(qs.ValidFrom);
				mFrame.ToDateField.SetDate(qs.ValidTo);
				mFrame.FormulaResultVCheckBox.Checked = qs.IsFormulaResult;
				mFrame.VCheckBoxCarryOver.Checked = qs.IsCarryOver;
				mFrame.IsMultipleAllocCTVCheckBox.Checked = qs.IsMultipleAllocCT;
				mFrame.IsQuantityInCTRowVCheckBox.Checked = qs.IsQuantityInCTRow;
				mFrame.AnalysisFilterPanel1.SetAnalysisCodesStringList(mShadowBo.AnalysisCodes);

				mFrame.AverageComboBox.SelectedIndex = key.IsAverageValue ? 0 : 1;
				mFrame.DistributeValueNumberField.SetDecimal(key.CostCentreQuantitySum);
				mFrame.CUDistributeValueNumberField.SetDecimal(key.CostUnitQuantitySum);
				mFrame.BPDComboBox.SelectedIndex = mBudgetPeriodsDistributors.IndexOfKey(key.OidSeasonCurve) + 1;

				mFrame.VCheckBoxAlleKST.Checked = key.Amount.AllCostCentres;
				mFrame.VCheckBoxAlleKTR.Checked = key.Amount.AllCostUnits;
				mFrame.VCheckBoxAlleKOA.Checked = key.Amount.AllCostTypes;
				mFrame.VCheckBoxMitEK.Checked = key.Amount.HasDirectCosts;
				mCostCentreGroup = string.IsNullOrEmpty(key.Amount.OidCostCentreGroup) ? null : CostingGroup.GetCostingGroup(key.Amount.OidCostCentreGroup);
				mCostUnitGroup = string.IsNullOrEmpty(key.Amount.OidCostUnitGroup) ? null : CostingGroup.GetCostingGroup(key.Amount.OidCostUnitGroup);
				mCostTypeGroup = string.IsNullOrEmpty(key.Amount.OidCostTypeGroup) ? null : CostingGroup.GetCostingGroup(key.Amount.OidCostTypeGroup);
				mFrame.CCGroupVEditPanel.Text = mCostCentreGroup == null ? "" : mCostCentreGroup.Code;
				mFrame.CUGroupVEditPanel.Text = mCostUnitGroup == null ? "" : mCostUnitGroup.Code;
				mFrame.CTGroupVEditPanel.Text = mCostTypeGroup == null ? "" : mCostTypeGroup.Code;
				mAmountCostCentreBases = new List<CostCentreBase>(key.Amount.CostCentreBases);
				mAmountCostUnitShorts = new List<CostUnitShort>(key.Amount.CostUnitShorts);
				mAmountCostTypeBases = new List<CostTypeBase>(key.Amount.CostTypeBases);
				HandleTypeAmount();

				mCurrentCCDistris = new List<CostCentreDistribution>(key.CostCentreDistributions);
				mCurrentCUDistris = new List<CostUnitDistribution>(key.CostUnitDistributions);
				FillDistributionGrid();
				FillCUDistributionGrid();
				AverageValueChecked(true);
				CalculateSumFooters();
				CalculateCUSumFooters();
			}
			SetChanged(false);
		}

		// Dispose ---------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
					RemoveAssociations();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>After a save the page works on a copy of the stored quantity again.</summary>
		protected override void AfterSave()
		{
			mBo = mDataSource.GetSelected();
			mShadowBo = new CostingQuantity(mBo);
			base.AfterSave();
		}

		// CheckIfNewAndSave -----------------------------------------------------------

		/// <summary>
		/// A new quantity must be stored before its key is edited: asks (mFrameText[2]) and saves it; false when
		/// the user declines or the save fails.
		/// </summary>
		private bool CheckIfNewAndSave()
		{
			if (!mShadowBo.IsNew())
				return true;
			if (TVMessageDialog.MessageDlg(mFrameText.Strings[2], MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return false;
			try
			{
				SaveParentResetDeletedAndChanged();
			}
			catch (VException e)
			{
				GeneralExceptionHandler(e);
				return false;
			}
			return !mShadowBo.IsNew();
		}

		// Calculate -------------------------------------------------------------------

		/// <summary>Cost-basis and amount quantities are calculated; others are entered by hand.</summary>
		public bool IsSingleCalculateable()
		{
			if (mShadowBo == null || mShadowBo.IsNew())
				return false;
			CostingQuantityTypeEnum type = mShadowBo.CostingQuantityShort.Type;
			return type == CostingQuantityTypeEnum.COST_BASIS || type == CostingQuantityTypeEnum.cTAmount;
		}

		/// <summary>Calculates the actual values of the quantity for the shown costing year and shows that key.</summary>
		public void CalculateActual()
		{
			if (!IsSingleCalculateable())
				return;
			if (TVMessageDialog.MessageDlg(mMessageText.Strings[11], MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			int index = mFrame.CostingYearComboBox.SelectedIndex;
			CostingYear year = mCostingYears.GetObject(ref index);
			try
			{
				using (new VWaitCursor())
				{
					CostingQuantity.CalculateQuantities(mShadowBo, year.ObjectID, CostingAreaTypeEnum.Actual, "");
				}
			}
			catch (VException e)
			{
				GeneralExceptionHandler(e);
				return;
			}
			mFrame.AreaTypeComboBox.SelectedIndex = mAreaTypes.GetIndex(CostingAreaTypeEnum.Actual);
			LoadDistributionKey();
			UpdateOriginalValues();
			FillData();
			mDocumentController.UpdateActions();
		}

		// Charts ----------------------------------------------------------------------

		public void MakeSumChartMirror(int row)
		{
			MakeSumChart(row);
		}

		/// <summary>The chart of a cost unit row's period values (the grid's columns from 2 on).</summary>
		public void MakeSumChartMirrorCU(int row)
		{
			using (VWaitCursor cursor = new VWaitCursor())
			{
				mFrame.chartControlCostCentres.Clear();
				mFrame.chartControlCostCentres.ChartMaxVisibleSeriesValues = 12;
				int countColumn = mFrame.CUDistributionGrid.ColumnCount - 2;
				string code = Convert.ToString(mFrame.CUDistributionGrid[0, row].Value);
				mFrame.chartControlCostCentres.ChartTitleText = mShadowBo.CostingQuantityShort.Code
					+ " - " + mFrame.CostingYearComboBox.SelectedItem + " - " + code;
				TVBarChartSeries series = new TVBarChartSeries(TVBarChartStyle.VCLUSTERED, code, CostingHelper.GetColor(row));
				series.ChartValues = new KeyValuePair<string, double>[countColumn];
				for (int j = 0; j < countColumn; j++)
				{
					object value = mFrame.CUDistributionGrid[j + 2, row].Value;
					series.ChartValues[j] = new KeyValuePair<string, double>(mFrame.CUDistributionGrid.Columns[j + 2].HeaderText,
						value == null || value is DBNull ? 0 : MAStringHelper.ToDouble(MAStringHelper.ToDecimal(value)));
				}
				mFrame.chartControlCostCentres.AddSeries(series);
			}
		}
	}
}
