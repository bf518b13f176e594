/*
 * Shows a company's costing quantities as rows of a grid and runs list-wide actions on them:
 * delete, calculate, copy into another year and correct sums. GetBos loads the list through the
 * filter controls (analysis codes, code edit, type combo, unit combo, values and status check
 * boxes). FillData then writes the row at mPos, adding value-summary columns and status icons when
 * those boxes are checked. RetrieveData writes edited cells back to the selected object. mPos is
 * the shared cursor behind GetSelected: the bulk actions walk the checked rows by moving mPos and
 * finish with Reload to rebuild the list.
 */
using VCostingHelper;
using VarCom10;
using CostingStringLists;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using BaseWrapper;
using FrameworkWrapper;
using FrameworkStringLists;
using BasicCostingWrapper;
namespace VCostingQuantity
{
	
	public partial class CostingQuantityListState : VNewListState<CostingQuantity, EmptyData>
	{
		public static string STATE_ID = "CostingQuantityListState";
		
		public GridHelper mGridHelper;
		
		private TVCostingQuantityListFrame mFrame;
		
		private CostingQuantityController mController;
		
		/// <summary>
		/// Display texts of the quantity types. FillData indexes Strings by the numeric enum value,
		/// so their order must follow the enum; GetEnum maps a text or a combo index back to the
		/// enum.
		/// </summary>
		private CostingQuantityTypeEnumStringList mTypes;
		
		private CostingQuantityTypeNotEmptyEnumStringList mTypesNotEmpty;
		
		/// <summary>
		/// Message and progress texts picked by index; in the bulk actions index 4 is prefixed to
		/// the count of processed rows.
		/// </summary>
		private TTntStringList mTexts;
		
		/// <summary>
		/// Kept between calls and shown again by both CalcAllQuantities and CalcSelectedQuantities.
		/// </summary>
		private TSelectAreaAndYearDialog mYearAndAreaDlg;
		
		/// <summary>
		/// Shown by CopyToNewYear; CopyToNewYearSelected then reads its from and to choices.
		/// </summary>
		private TSelectAreaAndYearFromToDialog mYearFromToAndAreaDlg;
		
		/// <summary>
		/// Rebuilt for the current company on every CopyToNewYear call.
		/// </summary>
		private CostingYearStringList mYears;
		
		/// <summary>
		/// Resolves a unit by oid in FillData and by combo index when GetBos builds a unit filter.
		/// </summary>
		private QuantityUnitStringList mQuantityUnitList;
		
		private string mCodeAktCostingYear;
		
		private string mCodePreviCostingYear;
		
		private string mCodePrevi2CostingYear;
		
		public readonly List<string> mHeader;
		
		/// <summary>
		/// Called only from Dispose(true). The frame's state link is cleared first, then each
		/// member is disposed if present. The is IDisposable test on mTexts is also false for null.
		/// </summary>
		private void ReleaseResources() 
		{
			mFrame.SetState(null);
			if (mTypes != null)
			{
				mTypes.Dispose();
			}
			if (mTypesNotEmpty != null)
			{
				mTypesNotEmpty.Dispose();
			}
			if (mGridHelper != null)
			{
				mGridHelper.Dispose();
			}
			if (mQuantityUnitList != null)
			{
				mQuantityUnitList.Dispose();
			}
			if (mTexts is IDisposable)
			{
				((IDisposable)mTexts).Dispose();
			}
			if (mYearAndAreaDlg != null)
			{
				mYearAndAreaDlg.Dispose();
			}
			if (mYearFromToAndAreaDlg != null)
			{
				mYearFromToAndAreaDlg.Dispose();
			}
		}
		
		/// <summary>
		/// The selected object is committed and then reloaded so it carries the stored state before
		/// the controller's after-save step runs and HasDeleted is reset.
		/// </summary>
		public override void SaveImpl()
		{
			GetSelected().Commit();
			GetSelected().Reload();
			mController.AfterSaveDLG();
			mController.HasDeleted = false;
		}
		
		/// <summary>
		/// The type combo is refilled and set to index 0, which GetBos reads as no type filter.
		/// Without a valid selection mPos becomes -1 and the document controller gets an empty
		/// interface instead of a business object.
		/// </summary>
		public override void Initialize()
		{
			BaseWrapper.CompanyShort companyShort = null;
			mFrame.VComboBox1.Items.Clear();
			mFrame.VComboBox1.Items.AddRange(mTypes.Strings.ToArray());
			mFrame.VComboBox1.SelectedIndex = 0;
			if (mBos == null)
			{
				mBos = new List<CostingQuantity>();
			}
			else
			{
				FillData();
			}
			if (!IsValid())
			{
				mPos = -1;
				mDocumentController.SetBoInterface(new EmptyBoInterface());
			}
			else
			{
				mDocumentController.SetBoInterface(GetSelected());
			}
			// A CODE parameter passed by the opener fills the code filter once, since
			// ClearParameter removes it, and triggers an immediate Reload.
			string text = "CODE";
			string parameterValue = mDocumentController.GetParameterValue(ref text);
			mDocumentController.ClearParameter();
			if (!string.IsNullOrEmpty(parameterValue))
			{
				mFrame.VEdit1.Text = parameterValue;
				Reload();
			}
			companyShort = mController.GetCurrentCompany();
			mFrame.AnalysisFilterPanel1.SetCompanyShort(companyShort);
			mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.QUANTITY);
			mDocumentController.UpdateActions();
		}
		
		/// <summary>
		/// Writes the single grid row at mPos. Column 0 is reset to unchecked, columns 1 to 7 hold
		/// code, description, type text, unit code, unit decimals and the validity dates. Columns 8
		/// to 19 and 22 come from the value summary and columns 20 and 21 from the status methods.
		/// The writes run inside a Guard scope over the document controller, which is left on every
		/// exit, including the early return.
		/// </summary>
		public override void FillData()
		{
			CostingQuantity costingQuantity = null;
			string oidQuantityUnit = null;
			QuantityUnit quantityUnit = null;
			DistributionValueSummary distributionValueSummary = null;
			if (IsValid())
			{
				using (Guard guard = new Guard(mDocumentController))
				{
					costingQuantity = GetSelected();
					mGrid.SetCellValue(0, mPos, false);
					mGrid.SetCellValue(1, mPos, costingQuantity.CostingQuantityShort.Code);
					mGrid.SetCellValue(2, mPos, costingQuantity.CostingQuantityShort.Description.GetString());
					mGrid.SetCellValue(3, mPos, mTypes.Strings[(int)costingQuantity.CostingQuantityShort.Type]);
					oidQuantityUnit = costingQuantity.CostingQuantityShort.OidQuantityUnit;
					// The next line dereferences the unit without a check, so each quantity's unit
					// oid must be found in mQuantityUnitList.
					quantityUnit = mQuantityUnitList.GetObjectByOid(oidQuantityUnit);
					mGrid.SetCellValue(4, mPos, quantityUnit.Code);
					mGrid.SetCellValue(5, mPos, quantityUnit.DecimalPlaces);
					DateTime validFrom = costingQuantity.CostingQuantityShort.ValidFrom;
					mGrid.SetCellValue(6, mPos, validFrom);
					DateTime validTo = costingQuantity.CostingQuantityShort.ValidTo;
					mGrid.SetCellValue(7, mPos, validTo);
					// Only when values are shown and a summary exists. Otherwise these cells keep
					// their content. In each group of four columns (8-11, 12-15, 16-19) the first
					// two get an icon and a value and the last two get an icon only.
					if (mFrame.ValuesCheckBox.Checked && costingQuantity.CostingQuantityShort.HasDistributionValueSummaries)
					{
						distributionValueSummary = costingQuantity.CostingQuantityShort.DistributionValueSummaries;
						mGrid.SetCellValue(22, mPos, distributionValueSummary.OptionalTextForHints);
						mGrid.AddCellImage(8, mPos, GetImageIndex(distributionValueSummary.ActQuantityState));
						decimal actQuantity = distributionValueSummary.ActQuantity;
						mGrid.SetCellValue(8, mPos, actQuantity);
						mGrid.AddCellImage(9, mPos, GetImageIndex(distributionValueSummary.PlanQuantityState));
						decimal planQuantity = distributionValueSummary.PlanQuantity;
						mGrid.SetCellValue(9, mPos, planQuantity);
						mGrid.AddCellImage(10, mPos, GetImageIndex(distributionValueSummary.TargetQuantityState));
						mGrid.AddCellImage(11, mPos, GetImageIndex(distributionValueSummary.DefaultQuantityState));
						mGrid.AddCellImage(12, mPos, GetImageIndex(distributionValueSummary.ActQuantityStatePrevious));
						decimal actQuantityPrevious = distributionValueSummary.ActQuantityPrevious;
						mGrid.SetCellValue(12, mPos, actQuantityPrevious);
						mGrid.AddCellImage(13, mPos, GetImageIndex(distributionValueSummary.PlanQuantityStatePrevious));
						decimal planQuantityPrevious = distributionValueSummary.PlanQuantityPrevious;
						mGrid.SetCellValue(13, mPos, planQuantityPrevious);
						mGrid.AddCellImage(14, mPos, GetImageIndex(distributionValueSummary.TargetQuantityStatePrevious));
						mGrid.AddCellImage(15, mPos, GetImageIndex(distributionValueSummary.DefaultQuantityStatePrevious));
						mGrid.AddCellImage(16, mPos, GetImageIndex(distributionValueSummary.ActQuantityStatePrePrevious));
						decimal actQuantityPrePrevious = distributionValueSummary.ActQuantityPrePrevious;
						mGrid.SetCellValue(16, mPos, actQuantityPrePrevious);
						mGrid.AddCellImage(17, mPos, GetImageIndex(distributionValueSummary.PlanQuantityStatePrePrevious));
						decimal planQuantityPrePrevious = distributionValueSummary.PlanQuantityPrePrevious;
						mGrid.SetCellValue(17, mPos, planQuantityPrePrevious);
						mGrid.AddCellImage(18, mPos, GetImageIndex(distributionValueSummary.TargetQuantityStatePrePrevious));
						mGrid.AddCellImage(19, mPos, GetImageIndex(distributionValueSummary.DefaultQuantityStatePrePrevious));
					}
					// Status icons are computed only with the status box checked. Each row then
					// issues two distribution-key queries.
					if (!mFrame.VCheckBoxStatus.Checked)
					{
						return;
					}
					ShowStatusCostCentre();
					ShowStatusCostUnit();
				}
			}
		}
		
		/// <summary>
		/// Runs only for a valid selection that has changes. Code, description, type and valid-from
		/// are copied back. The type text is mapped through mTypes, and the description goes into a
		/// new LocalizedString.
		/// </summary>
		public override void RetrieveData()
		{
			if (!IsValid() || !mChanged)
			{
				return;
			}
			string cellValueAsString = null;
			BaseWrapper.LocalizedString localizedString = null;
			localizedString = new BaseWrapper.LocalizedString();
			cellValueAsString = mGrid.GetCellValueAsString(1, mPos);
			GetSelected().CostingQuantityShort.Code = cellValueAsString;
			cellValueAsString = mGrid.GetCellValueAsString(2, mPos);
			localizedString.SetString(cellValueAsString);
			GetSelected().CostingQuantityShort.Description = localizedString;
			BasicCostingWrapper.CostingQuantityTypeEnum quantityType = mTypes.GetEnum(mGrid.GetCellValueAsString(3, mPos));
			GetSelected().CostingQuantityShort.Type = quantityType;
			GetSelected().CostingQuantityShort.ValidFrom = mGrid.GetCellValueAsVDate(6, mPos).ToDateTime();
		}
		
		/// <summary>
		/// When the controller deletes single items directly, the base delete of the current item
		/// is used. Otherwise every checked row is deleted after one confirmation.
		/// </summary>
		public override void Delete()
		{
			if (mController.DeleteSingleDirect())
			{
				base.Delete();
				return;
			}
			if (MessageBox.Show(mTexts.Strings[8], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// Per-item asking is switched off so base.DoDelete does not prompt for each row. It is
			// restored after the loop.
			bool askDelete = mAskDelete;
			SetAskDelete(false);
			using (VWaitCursor waitCursor = new VWaitCursor())
			{
				InitProgressBar(false);
				List<int> list = new List<int>();
				string message = mTexts.Strings[7];
				uint num = 0u;
				for (int i = 0; i < mBos.Count; i++)
				{
					// Phase 1 of 2 of the progress display. Each grid row is converted to its data
					// row before its check box is read.
					ShowProgressBar(i, mGrid.RowCount, ref message, 1, 2, 0, false);
					if (mGrid.GetCellValueAsBool(0, mGrid.CellToDataRowIndex(i)))
					{
						num += 1u;
						list.Add(mGrid.CellToDataRowIndex(i));
					}
				}
				// The indices are put in data order and deletion runs from the last to the first,
				// so removing an item does not shift the indices still waiting in the list.
				list.Sort();
				for (int j = list.Count - 1; j > -1; j--)
				{
					ShowProgressBar(j, list.Count, ref message, 2, 2, 0, false);
					// DoDelete acts on mPos, so mPos is pointed at each collected data row in
					// turn.
					mPos = list[j];
					try
					{
						base.DoDelete();
					}
					catch (VException ex)
					{
						// The first failure is shown and ends the loop. Rows already deleted stay
						// deleted.
						mController.ShowException(ex);
						break;
					}
				}
				HideProgressBar();
				// The reported number counts the checked rows collected, not the deletions
				// completed.
				MessageBox.Show(mTexts.Strings[4] + num.ToString());
				SetAskDelete(askDelete);
				Reload();
			}
		}
		
		public override string GetId() 
		{
			return STATE_ID;
		}
		
		/// <summary>
		/// The costing setup is loaded with an empty year argument. If that fails, an empty list is
		/// returned before the grid is touched. With no current company the result stays null and
		/// null is returned.
		/// </summary>
		public override List<BasicCostingWrapper.CostingQuantity> GetBos()
		{
			GetCostingYears();
			CostingSetup costingSetup;
			try
			{
				costingSetup = CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, "");
			}
			catch (VException ex)
			{
				GeneralExceptionHandler(ex);
				return new List<BasicCostingWrapper.CostingQuantity>();
			}
			// All value columns are hidden first and then shown again according to the setup.
			// Actual columns 8, 12, 16 and hint column 22 are shown with values. Plan columns 9,
			// 13, 17 need plan variants, 10, 14, 18 need marginal costing, and 11, 15, 19 need
			// target costing.
			mGrid.HideColumn(22);
			mGrid.HideColumn(8);
			mGrid.HideColumn(12);
			mGrid.HideColumn(16);
			mGrid.HideColumn(9);
			mGrid.HideColumn(13);
			mGrid.HideColumn(17);
			mGrid.HideColumn(10);
			mGrid.HideColumn(14);
			mGrid.HideColumn(18);
			mGrid.HideColumn(11);
			mGrid.HideColumn(15);
			mGrid.HideColumn(19);
			if (mFrame.ValuesCheckBox.Checked)
			{
				mGrid.UnHideColumn(22);
				mGrid.UnHideColumn(8);
				mGrid.UnHideColumn(12);
				mGrid.UnHideColumn(16);
				if (costingSetup.PlanVariants.Count > 0)
				{
					mGrid.UnHideColumn(9);
					mGrid.UnHideColumn(13);
					mGrid.UnHideColumn(17);
				}
				if (costingSetup.IsMarginalCosting)
				{
					mGrid.UnHideColumn(10);
					mGrid.UnHideColumn(14);
					mGrid.UnHideColumn(18);
				}
				if (costingSetup.IsTargetCostingEnabled)
				{
					mGrid.UnHideColumn(11);
					mGrid.UnHideColumn(15);
					mGrid.UnHideColumn(19);
				}
			}
			List<BasicCostingWrapper.CostingQuantity> result2 = null;
			BaseWrapper.CompanyShort currentCompany = mDocumentController.GetCurrentCompany();
			if (!(currentCompany == null))
			{
				string objectID = currentCompany.ObjectID;
				List<string> analysisCodesStringList = mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList();
				bool flag = false;
				int num = 0;
				// Stops at the first non-empty analysis code. For codes "" and "A1" the loop ends
				// at index 1 with flag true, which forces the filtered query.
				while (num < analysisCodesStringList.Count && flag == false)
				{
					if (!string.IsNullOrEmpty(analysisCodesStringList[num]))
					{
						flag = true;
					}
					else
					{
						num++;
					}
				}
				if (!flag && string.IsNullOrEmpty(mFrame.VEdit1.Text))
				{
					if (mFrame.QUComboBox.SelectedIndex <= 0)
					{
						if (mFrame.VComboBox1.SelectedIndex <= 0)
						{
							// Unfiltered case. With status display, full CostingQuantity objects
							// are loaded directly. Without it, the lighter shorts are loaded and
							// each one is wrapped.
							if (mFrame.VCheckBoxStatus.Checked)
							{
								try
								{
									result2 = CostingQuantity.GetCostingQuantities(objectID);
								}
								catch (VException ex2)
								{
									GeneralExceptionHandler(ex2);
									return new List<BasicCostingWrapper.CostingQuantity>();
								}
								return result2;
							}
							List<CostingQuantityShort> costingQuantityShorts;
							try
							{
								costingQuantityShorts = CostingQuantityShort.GetCostingQuantityShorts(objectID);
							}
							catch (VException ex3)
							{
								GeneralExceptionHandler(ex3);
								return new List<BasicCostingWrapper.CostingQuantity>();
							}
							result2 = new List<BasicCostingWrapper.CostingQuantity>();
							int num2 = 0;
							while (num2 < costingQuantityShorts.Count)
							{
								result2.Add(new BasicCostingWrapper.CostingQuantity(costingQuantityShorts[num2]));
								num2++;
							}
							// The list of shorts is passed to NetHelpers.delVec once every entry
							// has been wrapped.
							NetHelpers.delVec<CostingQuantityShort>(ref costingQuantityShorts);
							return result2;
						}
					}
				}
				// Filtered case. Any set filter (analysis code, code text, unit or type) leads
				// here, and all of them are sent together.
				CostingQuantityFilter costingQuantityFilter = new CostingQuantityFilter();
				using (VString code = new VString(mFrame.VEdit1.Text))
				{
					costingQuantityFilter.Code = code.op_Implicit();
					costingQuantityFilter.OidCompany = objectID;
					// The combo index is mapped to a type. Index 0 is the entry the Initialize and
					// TranslationStarted methods select.
					costingQuantityFilter.Type = mTypes.GetEnum(mFrame.VComboBox1.SelectedIndex);
					costingQuantityFilter.IsWithValueSummary = mFrame.ValuesCheckBox.Checked;
					costingQuantityFilter.IsWithStateDisplay = mFrame.VCheckBoxStatus.Checked;
					// Index 0 of the unit combo means no unit filter and sends an empty string.
					// Any other index sends that entry's oid.
					if (mFrame.QUComboBox.SelectedIndex > 0)
					{
						int selectedIndex = mFrame.QUComboBox.SelectedIndex;
						costingQuantityFilter.OidQuantityUnit = mQuantityUnitList.GetObject(ref selectedIndex).ObjectID;
					}
					else
					{
						costingQuantityFilter.OidQuantityUnit = "";
					}
					costingQuantityFilter.AnalysisCodes = mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList();
					// The status box again chooses between full objects and wrapped shorts.
					if (mFrame.VCheckBoxStatus.Checked)
					{
						try
						{
							result2 = CostingQuantity.GetCostingQuantitiesWithFilter(costingQuantityFilter);
							return result2;
						}
						catch (VException ex4)
						{
							GeneralExceptionHandler(ex4);
							result2 = new List<BasicCostingWrapper.CostingQuantity>();
							return result2;
						}
					}
					List<CostingQuantityShort> list;
					try
					{
						list = CostingQuantityShort.GetCostingQuantityShortsWithFilter(costingQuantityFilter);
					}
					catch (VException ex5)
					{
						GeneralExceptionHandler(ex5);
						return new List<BasicCostingWrapper.CostingQuantity>();
					}
					result2 = new List<BasicCostingWrapper.CostingQuantity>();
					int num3 = 0;
					while (num3 < list.Count)
					{
						result2.Add(new BasicCostingWrapper.CostingQuantity(list[num3]));
						num3++;
					}
				}
			}
			return result2;
		}
		
		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
			if (IsValid())
			{
				// The menu item is enabled only for a COST_BASIS quantity, the same type test that
				// HasActivities applies.
				mFrame.toolStripMenuItem1.Enabled = (GetSelected().CostingQuantityShort.Type == CostingQuantityTypeEnum.COST_BASIS);
			}
			else
			{
				mFrame.toolStripMenuItem1.Enabled = false;
			}
		}
		
		public override void GridDataChanged(int col, int row)
		{
		}
		
		/// <summary>
		/// Clicking a row's check box also makes that row the selected one.
		/// </summary>
		public override void GridCheckBoxClick(int col, int row, [MarshalAs(UnmanagedType.U1)] bool state)
		{
			GridSetSelected(row);
		}
		
		/// <summary>
		/// The controller flags are set before the base navigation so the next state sees them.
		/// </summary>
		public override void NextState(int A_0)
		{
			mController.FirstTime = true;
			mController.HasDeleted = false;
			base.NextState(A_0);
		}
		
		/// <summary>
		/// Column 5 shows unit decimal places as whole numbers, columns 6 and 7 as dates and all
		/// value columns with two decimals. Other columns keep the formats passed in.
		/// </summary>
		public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			switch (col)
			{
			case 0:
				Format = VFormatType.BOOLEAN;
				return;
			case 5:
				DecimalPlaces = 0;
				Format = VFormatType.NUMBER;
				return;
			case 6:
			case 7:
				Format = VFormatType.DATE;
				return;
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
				DecimalPlaces = 2;
				Format = VFormatType.NUMBER;
				return;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GridIsCellEditable(int col, int row)
		{
			// Only the selection check box can be edited in the grid.
			return col == 0;
		}
		
		public override void CompanySelectionChanged(int index)
		{
			// A company change discards the loaded list so the next load uses the new company.
			ClearBos();
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCompanySelectable()
		{
			return true;
		}
		
		/// <summary>
		/// After the base creates the new item, the document switches straight to the next state to
		/// edit it.
		/// </summary>
		public override void Create()
		{
			if (mBos == null)
			{
				mBos = new List<CostingQuantity>();
			}
			mController.FirstTime = true;
			base.Create();
			mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}
		
		public override void TranslationStarted()
		{
			// The combo is refilled with the translated texts. This also resets the type filter to
			// index 0.
			mFrame.VComboBox1.Items.Clear();
			mFrame.VComboBox1.Items.AddRange(mTypes.Strings.ToArray());
			mFrame.VComboBox1.SelectedIndex = 0;
		}
		
		public override void Reload()
		{
			base.Reload();
			// The cell at column 1 of mPos is selected only when mPos lies below the list count
			// and the list is not empty.
			if (mPos >= mBos.Count || mBos.Count <= 0)
			{
				return;
			}
			mFrame.Grid.SelectCellAt(1, mPos);
			mFrame.Grid.Refresh();
		}
		
		/// <summary>
		/// Looks up the first distribution key for the selected quantity, the company's current
		/// costing year and the area type of the key the quantity already holds. That key replaces
		/// the held one. With no match the grid is left as it is.
		/// </summary>
		public void ShowStatusCostCentre()
		{
			int num = 0;
			int num2 = 1;
			int num3 = -1;
			decimal num4 = (decimal)0;
			decimal num5 = (decimal)num2;
			CostingSetup costingSetup = null;
			DistributionKeyFilter distributionKeyFilter;
			List<BasicCostingWrapper.DistributionKey> distributionKeysWithFilter;
			string oidCostingYear;
			BasicCostingWrapper.CostingAreaTypeEnum areaType;
			string oidQuantity;
			
			List<CostCentreDistribution> costCentreDistributions = null;
			string oidCompany = null;
			BasicCostingWrapper.CostingYear costingYear = null;
			
			oidCostingYear = null;
			oidQuantity = null;
			distributionKeysWithFilter = null;
			distributionKeyFilter = new DistributionKeyFilter();
			areaType = GetSelected().DistributionKey.AreaType;
			BaseWrapper.CompanyShort currentCompany = mDocumentController.GetCurrentCompany();
			oidCompany = currentCompany.ObjectID;
			costingYear = new BasicCostingWrapper.CostingYear(BasicCostingWrapper.CostingYear.GetCurrentCostingYear(oidCompany));
			oidCostingYear = costingYear.ObjectID;
			oidQuantity = GetSelected().ObjectID;
			distributionKeyFilter.OidCompany = oidCompany;
			distributionKeyFilter.OidQuantity = oidQuantity;
			distributionKeyFilter.AreaType = areaType;
			distributionKeyFilter.OidCostingYear = oidCostingYear;
			distributionKeysWithFilter = DistributionKey.GetDistributionKeysWithFilter(distributionKeyFilter);
			if (distributionKeysWithFilter.Count > 0)
			{
				GetSelected().DistributionKey = new BasicCostingWrapper.DistributionKey(distributionKeysWithFilter[0]);
				NetHelpers.delVec<BasicCostingWrapper.DistributionKey>(ref distributionKeysWithFilter);
			}
			else
			{
				return;
			}
			// Data column 20 and row mPos are converted to grid positions because the grid may be
			// sorted or rearranged.
			int column = mGrid.DataToCellColumnIndex(20);
			int row = mGrid.DataToCellRowIndex(mPos);
			
			
			// The icon is cleared before the zero-sum check, so a zero sum leaves the cell without
			// an icon.
			mGrid.ClearCellImages(column, row);
			decimal costCentreQuantitySum = GetSelected().DistributionKey.CostCentreQuantitySum;
			decimal num6 = num;
			if (costCentreQuantitySum == num6)
			{
				return;
			}
			costingSetup = new CostingSetup(CostingSetup.GetCostingSetup(oidCompany, oidCostingYear));
			FrameworkWrapper.Interval interval = costingYear.Interval;
			costCentreDistributions = GetSelected().DistributionKey.CostCentreDistributions;
			num4 = (decimal)num;
			decimal num7 = num5;
			// Adds every quantity of every cost centre distribution. The divisor is 1, or with
			// IsAverageValue the quantity count of the last distribution. A last distribution with
			// no quantities gives divisor 0, and the division throws DivideByZeroException.
			for (int i = 0; i < costCentreDistributions.Count; i++)
			{
				if (GetSelected().DistributionKey.IsAverageValue)
				{
					num7 = (decimal)costCentreDistributions[i].Quantities.Count;
				}
				for (int j = 0; j < costCentreDistributions[i].Quantities.Count; j++)
				{
					decimal num8 = costCentreDistributions[i].Quantities[j];
					num4 += num8;
				}
			}
			num4 /= num7;
			// The difference between the stored sum and the computed value picks the image index.
			// A difference of at least 1 gives 111, at most -1 gives 112, and anything between
			// gives 110. Stored sum 50.5 against [10,20] and [30,40] averaged (100 / 2 = 50) gives
			// 0.5 and index 110.
			decimal num9 = costCentreQuantitySum - num4;
			decimal num10 = num2;
			if (num9 < num10)
			{
				decimal num11 = num3;
				if (!(num9 < num11))
				{
					num = 110;
				}
			}
			decimal num12 = num2;
			if (num9 >= num12)
			{
				num = 111;
			}
			decimal num13 = num3;
			if (num9 <= num13)
			{
				num = 112;
			}
			mGrid.AddCellImage(column, row, num);
		}
		
		/// <summary>
		/// Same lookup and icon rule as ShowStatusCostCentre, applied to cost unit distributions,
		/// their sum and data column 21. This cell is not cleared first, so an early return leaves
		/// its earlier icons.
		/// </summary>
		public void ShowStatusCostUnit()
		{
			int num = 0;
			int num2 = 1;
			int num3 = -1;
			decimal num4 = (decimal)0;
			decimal num5 = (decimal)num2;
			CostingSetup costingSetup = null;
			DistributionKeyFilter distributionKeyFilter;
			List<BasicCostingWrapper.DistributionKey> distributionKeysWithFilter;
			string oidCostingYear;
			BasicCostingWrapper.CostingAreaTypeEnum areaType;
			string oidQuantity;
			
			List<CostUnitDistribution> costUnitDistributions = null;
			string oidCompany = null;
			BasicCostingWrapper.CostingYear costingYear = null;
			
			oidCostingYear = null;
			oidQuantity = null;
			distributionKeysWithFilter = null;
			distributionKeyFilter = new DistributionKeyFilter();
			areaType = GetSelected().DistributionKey.AreaType;
			BaseWrapper.CompanyShort currentCompany = mDocumentController.GetCurrentCompany();
			oidCompany = currentCompany.ObjectID;
			costingYear = new BasicCostingWrapper.CostingYear(BasicCostingWrapper.CostingYear.GetCurrentCostingYear(oidCompany));
			oidCostingYear = costingYear.ObjectID;
			oidQuantity = GetSelected().ObjectID;
			distributionKeyFilter.OidCompany = oidCompany;
			distributionKeyFilter.OidQuantity = oidQuantity;
			distributionKeyFilter.AreaType = areaType;
			distributionKeyFilter.OidCostingYear = oidCostingYear;
			distributionKeysWithFilter = DistributionKey.GetDistributionKeysWithFilter(distributionKeyFilter);
			if (distributionKeysWithFilter.Count > 0)
			{
				GetSelected().DistributionKey = new BasicCostingWrapper.DistributionKey(distributionKeysWithFilter[0]);
				NetHelpers.delVec<BasicCostingWrapper.DistributionKey>(ref distributionKeysWithFilter);
			}
			else
			{
				return;
			}
			int column = mGrid.DataToCellColumnIndex(21);
			int row = mGrid.DataToCellRowIndex(mPos);
			decimal costUnitQuantitySum = GetSelected().DistributionKey.CostUnitQuantitySum;
			decimal num6 = num;
			if (costUnitQuantitySum == num6)
			{
				return;
			}
			costingSetup = new CostingSetup(CostingSetup.GetCostingSetup(oidCompany, oidCostingYear));
			FrameworkWrapper.Interval interval = costingYear.Interval;
			costUnitDistributions = GetSelected().DistributionKey.CostUnitDistributions;
			num4 = (decimal)num;
			decimal num7 = num5;
			for (int i = 0; i < costUnitDistributions.Count; i++)
			{
				if (GetSelected().DistributionKey.IsAverageValue)
				{
					num7 = (decimal)costUnitDistributions[i].Quantities.Count;
				}
				for (int j = 0; j < costUnitDistributions[i].Quantities.Count; j++)
				{
					decimal num8 = costUnitDistributions[i].Quantities[j];
					num4 += num8;
				}
			}
			num4 /= num7;
			decimal num9 = costUnitQuantitySum - num4;
			decimal num10 = num2;
			if (num9 < num10)
			{
				decimal num11 = num3;
				if (!(num9 < num11))
				{
					num = 110;
				}
			}
			decimal num12 = num2;
			if (num9 >= num12)
			{
				num = 111;
			}
			decimal num13 = num3;
			if (num9 <= num13)
			{
				num = 112;
			}
			mGrid.AddCellImage(column, row, num);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasActivities()
		{
			if (mBos == null)
			{
				return false;
			}
			if (mBos.Count == 0)
			{
				return false;
			}
			if (!IsValid())
			{
				return false;
			}
			if (GetSelected().IsNew())
			{
				return false;
			}
			return GetSelected().CostingQuantityShort.Type == CostingQuantityTypeEnum.COST_BASIS;
		}
		
		/// <summary>
		/// Calculates every quantity of the company for the chosen year and area. Areas without
		/// plan get an empty plan variant. Other areas require a chosen variant, and without one a
		/// message is shown and nothing runs. The list is not reloaded afterwards.
		/// </summary>
		public void CalcAllQuantities()
		{
			string oidSelectedPlanVariant = null;
			mYearAndAreaDlg.SetCompany(mDocumentController.GetCurrentCompany());
			if (mYearAndAreaDlg.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			CostingAreaTypeEnum selectedArea = mYearAndAreaDlg.GetSelectedArea();
			string oidSelectedYear = mYearAndAreaDlg.GetOidSelectedYear();
			oidSelectedPlanVariant = null;
			if (mYearAndAreaDlg.AreaIsNoPlan())
			{
				oidSelectedPlanVariant = "";
			}
			else
			{
				oidSelectedPlanVariant = mYearAndAreaDlg.GetOidSelectedPlanVariant();
				if (string.IsNullOrEmpty(oidSelectedPlanVariant))
				{
					TVMessageDialog.MessageDlg(mTexts.Strings[9], MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
					return;
				}
			}
			// A second, Yes/No confirmation; only No stops here.
			if (MessageBox.Show(mTexts.Strings[0], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			using (VWaitCursor waitCursor = new VWaitCursor())
			{
				string objectID = mDocumentController.GetCurrentCompany().ObjectID;
				try
				{
					CostingQuantity.CalculateAllQuantities(objectID, oidSelectedYear, selectedArea, oidSelectedPlanVariant);
				}
				catch (VException exception)
				{
					mController.ShowException(exception);
				}
			}
		}
		
		/// <summary>
		/// Calculates only the checked rows. Unlike CalcAllQuantities, an empty plan variant is
		/// passed on without a message.
		/// </summary>
		public void CalcSelectedQuantities()
		{
			int num = 0;
			string text = null;
			mYearAndAreaDlg.SetCompany(mDocumentController.GetCurrentCompany());
			if (mYearAndAreaDlg.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			CostingAreaTypeEnum selectedArea = mYearAndAreaDlg.GetSelectedArea();
			string oidSelectedYear = mYearAndAreaDlg.GetOidSelectedYear();
			text = null;
			if (mYearAndAreaDlg.AreaIsNoPlan())
			{
				text = "";
			}
			else
			{
				text = mYearAndAreaDlg.GetOidSelectedPlanVariant();
			}
			using (VWaitCursor waitCursor = new VWaitCursor())
			{
				InitProgressBar(false);
				((Control)mFrame).Refresh();
				for (int i = 0; i < mBos.Count; i++)
				{
					string message = mTexts.Strings[5];
					ShowProgressBar(i, mBos.Count, ref message, 1, 1, 0, false);
					// mPos is moved to each row's data index and the check box is read there. mPos
					// is left at the last row visited until Reload.
					mPos = mGrid.CellToDataRowIndex(i);
					if (mGrid.GetCellValueAsBool(0, mPos))
					{
						num = num + 1;
						try
						{
							// Saved items that are only partly loaded are reloaded so the
							// calculation gets the full object.
							if (!mBos[mPos].IsNew() && !mBos[mPos].IsCompletelyLoaded)
							{
								mBos[mPos].Reload();
							}
							CostingQuantity.CalculateQuantities(mBos[mPos], oidSelectedYear, selectedArea, text);
						}
						catch (VException exception)
						{
							mController.ShowException(exception);
							// The first failure is shown and stops the loop. The count then covers
							// only the checked rows reached so far.
							break;
						}
					}
				}
				HideProgressBar();
				MessageBox.Show(mTexts.Strings[4] + num.ToString());
				Reload();
			}
		}
		
		/// <summary>
		/// The copy runs only if the from/to dialog is not cancelled.
		/// </summary>
		public void CopyToNewYear()
		{
			mYears = new CostingYearStringList(mDocumentController.GetCurrentCompany());
			mYearFromToAndAreaDlg.SetCompany(mDocumentController.GetCurrentCompany());
			if (mYearFromToAndAreaDlg.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			CopyToNewYearSelected();
			Reload();
		}
		
		/// <summary>
		/// All from and to choices come from mYearFromToAndAreaDlg, so this must run after that
		/// dialog was accepted. Each checked row is copied in the same walk as in
		/// CalcSelectedQuantities.
		/// </summary>
		public void CopyToNewYearSelected()
		{
			CostingQuantityShort costingQuantityShort = null;
			CostingAreaTypeEnum selectedAreaFrom;
			BaseWrapper.CompanyShort currentCompany = mDocumentController.GetCurrentCompany();
			string oidSelectedYearFrom = mYearFromToAndAreaDlg.GetOidSelectedYearFrom();
			string oidSelectedYearTo = mYearFromToAndAreaDlg.GetOidSelectedYearTo();
			selectedAreaFrom = mYearFromToAndAreaDlg.GetSelectedAreaFrom();
			CostingAreaTypeEnum selectedAreaTo = mYearFromToAndAreaDlg.GetSelectedAreaTo();
			string oidSelectedPlanVariantFrom = mYearFromToAndAreaDlg.GetOidSelectedPlanVariantFrom();
			string oidSelectedPlanVariantTo = mYearFromToAndAreaDlg.GetOidSelectedPlanVariantTo();
			using (VWaitCursor waitCursor = new VWaitCursor())
			{
				InitProgressBar(false);
				((Control)mFrame).Refresh();
				uint num2 = 0u;
				for (int i = 0; i < mBos.Count; i++)
				{
					string message = mTexts.Strings[6];
					ShowProgressBar(i, mBos.Count, ref message, 1, 1, 0, false);
					mPos = mGrid.CellToDataRowIndex(i);
					if (mGrid.GetCellValueAsBool(0, mPos))
					{
						num2 += 1u;
						// GetSelected reads mPos, which the loop has just set to this row's data
						// index.
						costingQuantityShort = GetSelected().CostingQuantityShort;
						try
						{
							CostingQuantity.CopyIntoNewYear(costingQuantityShort, currentCompany.ObjectID, oidSelectedYearFrom, oidSelectedYearTo, selectedAreaFrom, selectedAreaTo, oidSelectedPlanVariantFrom, oidSelectedPlanVariantTo);
						}
						catch (VException exception)
						{
							mController.ShowException(exception);
							break;
						}
					}
				}
				HideProgressBar();
				MessageBox.Show(mTexts.Strings[4] + num2.ToString());
				Reload();
			}
		}
		
		public void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Validity dates for which CostingHelper.OneOfDefines holds are shown as empty cells.
			if ((e.ColumnIndex == 6 || e.ColumnIndex == 7) && e.Value != null && CostingHelper.OneOfDefines(MAStringHelper.ToDateTime(e.Value)))
			{
				e.Value = "";
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsCalculateable()
		{
			return true;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsCopyable()
		{
			return true;
		}
		
		public void RowChanging()
		{
			// The row at mPos is selected only while mPos lies below the list count.
			if (mPos >= mBos.Count)
			{
				return;
			}
			mFrame.Grid.SelectRow(mPos);
			mFrame.Grid.Refresh();
		}
		
		/// <summary>
		/// Corrects the sums of the selected quantity only, for the chosen year, area, plan variant
		/// and period range, up to the dialog's to-year and its plan variant.
		/// </summary>
		public void DoCorrection()
		{
			// The dialog is disposed when this block ends, and only OK continues. The correction
			// covers the selected quantity's oid across the chosen period range, with the dialog's
			// two cancellation flags. Success shows text 10, and a failure goes to
			// GeneralExceptionHandler.
			using (TCorrectDialog tCorrectDialog = new TCorrectDialog())
			{
				tCorrectDialog.SetCompany(mController.GetCurrentCompany());
				if (tCorrectDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				try
				{
					string oidSelectedYearFrom = tCorrectDialog.GetOidSelectedYearFrom();
					CostingAreaTypeEnum selectedAreaFrom = tCorrectDialog.GetSelectedAreaFrom();
					string oidSelectedPlanVariantFrom = tCorrectDialog.GetOidSelectedPlanVariantFrom();
					CostingQuantity.CorrectSums(GetSelected().ObjectID, mController.GetCurrentCompany().ObjectID, oidSelectedYearFrom, tCorrectDialog.GetOidSelectedYearTo(), selectedAreaFrom, oidSelectedPlanVariantFrom, tCorrectDialog.GetOidSelectedPlanVariantTo(), tCorrectDialog.GetOidSelectedPeriodFrom(), tCorrectDialog.GetOidSelectedPeriodTo(), tCorrectDialog.IsWithCancellation, tCorrectDialog.IsOnlyCancellation);
					TVMessageDialog.MessageDlg(mTexts.Strings[10], MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
				}
				catch (VException ex)
				{
					GeneralExceptionHandler(ex);
				}
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// When disposing, resources are released first. The base disposal sits in finally, so
			// it still runs if releasing throws. The finalizer path only calls the base.
			if (A_0)
			{
				try
				{
					ReleaseResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
