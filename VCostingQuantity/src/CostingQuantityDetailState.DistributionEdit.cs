/*
 * Edits the distribution key of a costing quantity: cost centre and cost unit rows are added
 * through selection dialogs, removed from the grids, reloaded when the year or area settings
 * change, and spread across period columns. The working lists mCurrentCCDistris and
 * mCurrentCUDistris hold the rows being edited. After each add or remove, a fresh copy of the list
 * is written back into mShadowBo.DistributionKey, the grid is refilled and the sum footers are
 * recalculated. Removals set mController.HasDeleted, and the next add then saves the parent before
 * it shows the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;
using CostingStringLists;
using FrameworkStringLists;
using IGF.Framework.Classes;
using VarCom10;
using VCostingHelper;

namespace VCostingQuantity
{
	public partial class CostingQuantityDetailState : VNewDetailState<CostingQuantity, EmptyData>
	{
		#region methods

		#region AddCCDistribution
		/// <summary>
		/// Appends one zeroed CostCentreDistribution for each cost centre picked in mCCDialog.
		/// Nothing is added unless CheckIfNewAndSave returns true and the dialog returns OK.
		/// </summary>
		public void AddCCDistribution()
		{
			int value = 0;
			CostCentreDistribution ccd;
			List<CostCentreBase> ccs;
			List<string> alreadySelectedItems;
			List<decimal> quantities;
			// A pending removal is announced and saved before adding. A VException from that save
			// is traced and passed to GeneralExceptionHandler, and the method then carries on to
			// CheckIfNewAndSave.
			if(mController.HasDeleted)
			{
				TVMessageDialog.MessageDlg(mMessageText.Strings[12],
					MessageBoxIcon.Warning,
					MessageBoxButtons.OK,
					0);
				try
				{
					SaveParentResetDeletedAndChanged();
				}
				catch(VException e)
				{
					IGFTrace.Instance.TraceError("Error: "+e);
					GeneralExceptionHandler(e);
				}
			}
			if(!CheckIfNewAndSave()) 
				return;
			// The working list is copied from the key only on first use. Later adds and removes
			// change this list and then replace the key's list with a copy of it.
			if(mCurrentCCDistris == null)
			{
				mCurrentCCDistris = new List<CostCentreDistribution>(mShadowBo.DistributionKey.CostCentreDistributions);
			}
            // The cost centre OIDs already in the key go to the dialog as AlreadySelectedItems.
            // The dialog is limited to the current company's ObjectID and allows several picks.
            alreadySelectedItems = new List<string>();
            for (int i = 0; i < mCurrentCCDistris.Count; i++)
            {
                alreadySelectedItems.Add(mCurrentCCDistris[i].OidCostCentre);
            }
            mCCDialog.DefaultParameter("", mDocumentController.GetCurrentCompany().ObjectID);
            mCCDialog.MultiSelect = true;
            mCCDialog.AlreadySelectedItems = alreadySelectedItems;
			if(mCCDialog.ShowForm(true) == DialogResult.OK)
			{

				ccs = mCCDialog.GetSelectedCCs();
				for(int i=0; i < ccs.Count; i++)
				{
					// There is one quantity per period column. FillRestOfRow also fills from
					// column 3 onward, so a grid of 15 columns gives 12 quantities.
					int nCols = mFrame.DistributionGrid.GetColumnCount() - 3;
					ccd = new CostCentreDistribution();

					ccd.OidCostCentre = ccs[i].ObjectID;
					ccd.CCDescription = new LocalizedString(ccs[i].Description);
					ccd.CCCode = ccs[i].Code;

					quantities = new List<decimal>();
					for(int k=0; k < nCols; k++)
					{
						// value never changes from 0, so every period starts at zero.
						decimal newVal = (decimal)value;
						quantities.Add(newVal);
					}
					// Quantities, QuantitiesFix and QuantitiesVar each get their own list, so a
					// change to one list does not show up in the others.
					ccd.Quantities = new List<decimal>(quantities);

					ccd.QuantitiesFix = new List<decimal>(quantities);
					ccd.QuantitiesVar = new List<decimal>(quantities);

					mCurrentCCDistris.Add(ccd);
				}
				// The key receives a copy of the whole working list, new rows included. The grid
				// is then rebuilt under the progress bar and the footers are summed again.
				mShadowBo.DistributionKey.CostCentreDistributions = new List<CostCentreDistribution>(mCurrentCCDistris);

				EnableSave();
				InitProgressBar(false);
				FillDistributionGrid();
				HideProgressBar();
				CalculateSumFooters();
			}
			NetHelpers.delVec(ref alreadySelectedItems);
		}
		#endregion

		#region AddCUDistribution
		/// <summary>
		/// Adds cost units the same way AddCCDistribution adds cost centres, using mCUDialog,
		/// mCurrentCUDistris and CUDistributionGrid. Unlike the cost centre version, it also guards
		/// the dialog call itself.
		/// </summary>
		public void AddCUDistribution()
		{
			int value = 0;
			CostUnitDistribution cud;
			List<CostUnitShort> cus;
			List<string> alreadySelectedItems;
			List<decimal> quantities;
			string msg = "";
			if(mController.HasDeleted)
			{
				TVMessageDialog.MessageDlg(mMessageText.Strings[12],
					MessageBoxIcon.Warning,
					MessageBoxButtons.OK,
					0);
				try
				{
					SaveParentResetDeletedAndChanged();
				}
				catch(VException e)
				{
					IGFTrace.Instance.TraceError("Error: "+e);
					GeneralExceptionHandler(e);
				}
			}
			if(!CheckIfNewAndSave()) 
				return;
			if(mCurrentCUDistris == null)
			{
				mCurrentCUDistris = new List<CostUnitDistribution>(mShadowBo.DistributionKey.CostUnitDistributions);
			}
			alreadySelectedItems = new List<string>();
            for (int i = 0; i < mCurrentCUDistris.Count; i++)
            {
                alreadySelectedItems.Add(mCurrentCUDistris[i].OidCostUnit);
            }
            mCUDialog.DefaultParameter("", mDocumentController.GetCurrentCompany().ObjectID);
            mCUDialog.MultiSelect = true;
            mCUDialog.AlreadySelectedItems = alreadySelectedItems;
			// result starts as Cancel, so if ShowForm throws a VException, the error goes to
			// LoadExceptionHandler and no rows are added.
			DialogResult result = DialogResult.Cancel;
			try
			{
				result = mCUDialog.ShowForm(true);
			}
			catch(VException e)
			{
				IGFTrace.Instance.TraceError("Error: "+e);
				LoadExceptionHandler(e);
			}
			if(result == DialogResult.OK)
			{
				cus = mCUDialog.GetSelectedCUs();
				for(int i=0; i < cus.Count; i++)
				{
					// The cost unit grid has two leading columns that are not periods, which
					// matches FillRestOfCURow filling from column 2. With 14 columns this gives 12
					// quantities.
					int nCols = mFrame.CUDistributionGrid.ColumnCount - 2;
					cud = new CostUnitDistribution();

					cud.OidCostUnit = cus[i].ObjectID;
					cud.CUDescription = new LocalizedString(cus[i].Description);
                    cud.CUCode = cus[i].Code;

					quantities = new List<decimal>();
					for(int k=0; k < nCols; k++)
					{
						decimal newVal = (decimal)value;
						quantities.Add(newVal);
					}
					cud.Quantities = new List<decimal>(quantities);
					cud.QuantitiesFix = new List<decimal>(quantities);
					cud.QuantitiesVar = new List<decimal>(quantities);
					mCurrentCUDistris.Add(cud);
				}
				mShadowBo.DistributionKey.CostUnitDistributions = new List<CostUnitDistribution>(mCurrentCUDistris);
				InitProgressBar(false);
				FillCUDistributionGrid();
				HideProgressBar();
				CalculateCUSumFooters();
				EnableSave();
			}
		}
		#endregion
		
		#region YearChange
		/// <summary>
		/// Reloads the distribution key after a change of selection, first offering to save unsaved
		/// edits. All three cost centre grids are cleared, the key is reloaded, and the
		/// season-curve combo and the data are refreshed.
		/// </summary>
		public void YearChange()
		{
			BudgetPeriodsDistributor temp;
			string bpdId = null;
			
			UpdateActions();

			// ati is the combo index of the area type stored in the current key, and ac is the
			// index the user has just chosen.
			int ati = mAreaTypes.GetIndex(mShadowBo.DistributionKey.AreaType);
			int ac = mFrame.AreaTypeComboBox.SelectedIndex;


			GetCostingSetup();
			HandleTypeAmount();
			
			if(!CheckIfNewAndSave()) 
				return;
			if(mChanged)
			{
				try
				{
					// If the user declines to save, mChanged is cleared and the edits are dropped
					// when the key is reloaded below.
					if(ShouldSave())
					{
						// The combo is set back to the key's own area type for the save, then
						// restored to the user's choice. The shadow object is rebuilt from the
						// data source's selected entry in between.
						mFrame.AreaTypeComboBox.SelectedIndex = ati;
						SaveParentResetDeletedAndChanged();
						mShadowBo = new CostingQuantity(mDataSource.GetSelected());
						mFrame.AreaTypeComboBox.SelectedIndex = ac;
					}
					else
						mChanged = false;
				}
				catch(InternalException e)
				{
					// An InternalException counts as a cancelled save. The method returns before
					// the grids are cleared, so the old key stays on screen.
					IGFTrace.Instance.TraceError("Error: User cancelled save&close: "+e);
					return;
				}
		
			}
			
			// Grids and headers are emptied before LoadDistributionKey so that no rows of the
			// previous key remain.
			mFrame.DistributionGrid.Empty();
			mFrame.DistributionGrid.ClearHeaderText();
			mFrame.DistributionGridFix.Empty();
			mFrame.DistributionGridFix.ClearHeaderText();
			mFrame.DistributionGridVar.Empty();
			mFrame.DistributionGridVar.ClearHeaderText();
			LoadDistributionKey();
			
			//Betroffene gelben Felder lschen
			mAmountCostTypeBases.Clear();
			mAmountCostCentreBases.Clear();
			mAmountCostUnitShorts.Clear();
			
			// The season-curve combo index is the curve's position plus one. Index 0 is used when
			// the key's OidSeasonCurve is not in mBudgetPeriodsDistributors, so a curve at
			// position 2 selects index 3.
			bpdId = mShadowBo.DistributionKey.OidSeasonCurve;
			temp = new BudgetPeriodsDistributor();
			if(mBudgetPeriodsDistributors.TryGetValue(bpdId,out temp))
				mFrame.BPDComboBox.SelectedIndex = (mBudgetPeriodsDistributors.IndexOfValue(temp))+1;
			else
				mFrame.BPDComboBox.SelectedIndex = 0;

			UpdateOriginalValues();
			FillData();
			mDocumentController.UpdateActions();
		}
		#endregion

		#region LoadDistributionKey
		/// <summary>
		/// Looks up the key for the current company, quantity, area type, costing year and plan
		/// variant, and takes the first match as a copy. With no result list (error 10008 or any
		/// other VException), a new key is made. With an empty list, a new key is made only if the
		/// current key differs in year, area type or plan variant.
		/// </summary>
		public void LoadDistributionKey()
		{
			DistributionKeyFilter filter = new DistributionKeyFilter();
			List<DistributionKey> dks;
			string planVar="", comp, oq;
			CostingAreaTypeEnum areaType = mAreaTypes.GetEnum(mFrame.AreaTypeComboBox.SelectedIndex);
			int index = mFrame.CostingYearComboBox.SelectedIndex;
			CostingYear year = mCostingYears.GetObject(ref index);
			comp = ((BWObjectStruct)mDocumentController.GetCurrentCompany()).ObjectID;
			oq = ((BWObjectStruct)mShadowBo).ObjectID;
			// The first plan variant is selected when none is, even for non-Plan area types. The
			// variant only enters the filter for the Plan area type, and is an empty string
			// otherwise.
			if(mFrame.VComboBoxPlanVariantsDK.SelectedIndex<0 && mFrame.VComboBoxPlanVariantsDK.Items.Count > 0)
				mFrame.VComboBoxPlanVariantsDK.SelectedIndex = 0;
			if(mFrame.VComboBoxPlanVariantsDK.Items.Count > 0 && areaType == CostingAreaTypeEnum.Plan && mFrame.VComboBoxPlanVariantsDK.SelectedIndex >= 0)
			{
				int ix = mFrame.VComboBoxPlanVariantsDK.SelectedIndex;
				planVar = mPlanVariants.GetObject(ref ix).ObjectID;
			}
			filter.OidPlanVariant = planVar;
			filter.OidCompany = comp;
			filter.OidQuantity = oq;
			filter.AreaType = areaType;
			filter.OidCostingYear = year.ObjectID;
			dks = null;
			try
			{
				dks = DistributionKey.GetDistributionKeysWithFilter(filter);
			}
			catch(VException e)
			{
				IGFTrace.Instance.TraceError("Error: "+e);
				if(e.ErrorNumber() == 10008)
					dks = null;
				else
				{
					GeneralExceptionHandler(e);
				}
			}
			if(dks == null)
				MakeNewDistributionKey();
			else
			{
				if(dks.Count>0)
				{
					mShadowBo.DistributionKey = new DistributionKey(dks[0]);
				}
				else if(mShadowBo.DistributionKey.OidCostingYear != filter.OidCostingYear || mShadowBo.DistributionKey.AreaType != areaType || mShadowBo.DistributionKey.OidPlanVariant != planVar)
				{
					MakeNewDistributionKey();
				}
				NetHelpers.delVec(ref dks);
			}
		}
		#endregion

		#region GridCanEditCell
		/// <summary>
		/// canEdit starts false and turns true in only two cases. Column 2 is checked against the
		/// type chosen in TypeComboBox, while the other columns are checked against the stored
		/// CostingQuantityShort.Type. Column 0 and negative row indexes are never editable.
		/// </summary>
		public void GridCanEditCell(int rowIndex, int columnIndex, ref bool canEdit)
		{
			canEdit = false;
			if(mShadowBo == null)
				canEdit = false;

			else if(columnIndex == 2)
			{
				if(mCostingSetup.IsDirectCostingEnabled == false)
				{
					canEdit = false;
				}
				else
				{
					// Column 2 can be edited only with direct costing enabled and a normal or
					// fixed/variable type. All other columns also need the Normal type, a quantity
					// that is not obligatory, and at least one cost centre.
					canEdit = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.Normal 
						|| mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTFixVar;
				}
			}
				
				
			else if(mShadowBo.CostingQuantityShort.Type != CostingQuantityTypeEnum.Normal)
				canEdit = false;
			else if(mShadowBo.CostingQuantityShort.IsObligatoryForCostType)
				canEdit = false;
			else if(mCurrentCCDistris == null || mCurrentCCDistris.Count == 0)
				canEdit = false;
			else if(columnIndex == 0)
				canEdit = false;
			else if(rowIndex >= 0)
				canEdit = true;
		}
		#endregion

		#region GridGetFormatType
		/// <summary>
		/// Cell indexes are first mapped to data indexes by the grid. Data columns above 0 other
		/// than Active get a fixed-point formatter with mDecimalPlaces when mShadowBo is set. The
		/// Active column gets a bool formatter even without mShadowBo, and any other cell gets
		/// null.
		/// </summary>
		public VCellFormatter GridGetFormatType(int ACol, int ARow)
		{
			VCellFormatter cellFormatter = null;
			int dataCol = mFrame.DistributionGrid.CellToDataColumnIndex(ACol);
			int dataRow = mFrame.DistributionGrid.CellToDataRowIndex(ARow);
			VFixedCellFormatter format = new VFixedCellFormatter();
			VBoolCellFormatter bformat = new VBoolCellFormatter();
			cellFormatter = null;
			if(dataCol>0&&dataCol!=(int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active&&mShadowBo!=null)
			{
				format.SetDecimalPlaces(mDecimalPlaces);
				cellFormatter = format;
			}
			else
			{
				int Dummy = mFrame.DistributionGrid.GetRowCount();
				if(dataCol == (int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active)
					cellFormatter = bformat;
			}
			return cellFormatter;
		}
		#endregion

		#region GridGetFormatTypeFix
		/// <summary>
		/// Applies the same formatter rules as GridGetFormatType to DistributionGridFix, using that
		/// grid's own index mapping.
		/// </summary>
		public VCellFormatter GridGetFormatTypeFix(int ACol, int ARow)
		{
			VCellFormatter cellFormatter = null;
			int dataCol;
			int dataRow ;
			VFixedCellFormatter format = new VFixedCellFormatter();
			VBoolCellFormatter bformat = new VBoolCellFormatter();
			cellFormatter = null;
			dataCol = mFrame.DistributionGridFix.CellToDataColumnIndex(ACol);

			dataRow = mFrame.DistributionGridFix.CellToDataRowIndex(ARow);
			if(dataCol>0&&dataCol!=(int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active&&mShadowBo!=null)
			{
				format.SetDecimalPlaces(mDecimalPlaces);
				cellFormatter = format;
			}
			else
			{
				int Dummy = mFrame.DistributionGridFix.GetRowCount();
				if(dataCol == (int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active)
					cellFormatter = bformat;
			}

			return cellFormatter;
		}
		#endregion

		#region GridGetFormatTypeVar
		/// <summary>
		/// Applies the same formatter rules as GridGetFormatType to DistributionGridVar, using that
		/// grid's own index mapping.
		/// </summary>
		public VCellFormatter GridGetFormatTypeVar(int ACol, int ARow)
		{
			VCellFormatter cellFormatter = null;
			int dataCol;
			int dataRow ;
			VFixedCellFormatter format = new VFixedCellFormatter();
			VBoolCellFormatter bformat = new VBoolCellFormatter();
			cellFormatter = null;
			dataCol = mFrame.DistributionGridVar.CellToDataColumnIndex(ACol);

			dataRow = mFrame.DistributionGridVar.CellToDataRowIndex(ARow);

			if(dataCol>0&&dataCol!=(int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active&&mShadowBo!=null)
			{
				format.SetDecimalPlaces(mDecimalPlaces);
				cellFormatter = format;
			}
			else
			{
				int Dummy = mFrame.DistributionGridVar.GetRowCount();
				if(dataCol == (int)CostingEditDialogs.ControlPartsGeneric.DistributionType.Active)
					cellFormatter = bformat;
			}
			return cellFormatter;
		}
		#endregion

		#region RemoveCCDistribution
		public void RemoveCCDistribution()
		{
			// The list index is the selected visible row plus the VNumberField_From offset, so row
			// 2 with an offset of 20 removes item 22.
			int index = mFrame.DistributionGrid.GetSelectedRowIndex() + mFrame.VNumberField_From.GetInt();
		
			//Remove it first from CurrentDistris
			mCurrentCCDistris.RemoveAt(index);

			mShadowBo.DistributionKey.CostCentreDistributions = new List<CostCentreDistribution>(mCurrentCCDistris);

			// The grid is disabled while it is refilled. HasDeleted is set last, so the next
			// AddCCDistribution saves the parent first.
			UpdateOriginalValues();
			mFrame.DistributionGrid.Enabled = false;
			EnableSave();
			InitProgressBar(false);
			FillDistributionGrid();
			HideProgressBar();
			CalculateSumFooters();
			mFrame.DistributionGrid.Enabled = true;
			mController.HasDeleted = true;
		}
		#endregion

		#region RemoveCUDistribution
		/// <summary>
		/// Removes the cost unit in the current row, or in row 0 when there is no current row,
		/// using the same VNumberField_From offset as RemoveCCDistribution.
		/// </summary>
		public void RemoveCUDistribution()
		{
			int index;
			int rowIndex = 0;
			if(mFrame.CUDistributionGrid.CurrentRow != null)
				rowIndex = mFrame.CUDistributionGrid.CurrentRow.Index; 
			// A row whose first cell is empty holds no cost unit, so nothing is removed.
			if(String.IsNullOrEmpty(mFrame.CUDistributionGrid[0,rowIndex].Value.ToString()))
				return;

			index = 0;
			if(mFrame.CUDistributionGrid.CurrentRow != null)
				index = mFrame.CUDistributionGrid.CurrentRow.Index + mFrame.VNumberField_From.GetInt();

			//Remove it first from CurrentDistris
			mCurrentCUDistris.RemoveAt(index);

			mShadowBo.DistributionKey.CostUnitDistributions = new List<CostUnitDistribution>(mCurrentCUDistris);

			UpdateOriginalValues();
			mFrame.CUDistributionGrid.Enabled = false;
			EnableSave();
			InitProgressBar(false);
			FillCUDistributionGrid();
			HideProgressBar();
			CalculateCUSumFooters();
			mFrame.CUDistributionGrid.Enabled = true;
			mController.HasDeleted = true;
		}
		#endregion

		#region FillRestOfRow

		/// <summary>
		/// Copies the selected cell's value into every period column to its right. When column 1 is
		/// selected and AverageComboBox is not at index 0, column 1 is a total shared evenly over
		/// the colCount-3 periods. Nothing happens with no selection, an empty column-0 cell, or
		/// column 0 or 2 selected.
		/// </summary>
		public void FillRestOfRow()
		{
			if(mFrame.DistributionGrid.GetSelectedRowIndex() < 0 ||
				mFrame.DistributionGrid.GetCellValueAsString(0, mFrame.DistributionGrid.GetSelectedRowIndex()) == "" ||
				mFrame.DistributionGrid.GetSelectedColumnIndex()== 0||
				mFrame.DistributionGrid.GetSelectedColumnIndex() == 2)
				return;
			int start = mFrame.DistributionGrid.GetSelectedRowIndex();
			int firstEmptyCol = mFrame.DistributionGrid.GetSelectedColumnIndex();
			int colCount = mFrame.DistributionGrid.GetColumnCount();
			decimal valueToFill = new decimal();

			// In the copy case the value is written as read, without rounding.
			if(mFrame.AverageComboBox.SelectedIndex == 0 || firstEmptyCol != 1)
			{
				valueToFill = mFrame.DistributionGrid.GetCellValueAsFixed(firstEmptyCol,start).ToDecimal();
			}
			else
			{
				if(firstEmptyCol == 1)
				{
					int a = colCount - 3;
					valueToFill = mFrame.DistributionGrid.GetCellValueAsFixed(firstEmptyCol,start).ToDecimal() / (decimal)a;
				}
				else
				{
					int b = colCount - (firstEmptyCol+1);
					valueToFill = mFrame.DistributionGrid.GetCellValueAsFixed(firstEmptyCol,start).ToDecimal() / (decimal)b;
				}
				// Each period gets the share as it shows, rounded: 8.33 of 100.
				valueToFill = Math.Round(valueToFill, mDecimalPlaces, MidpointRounding.AwayFromZero);
			}

			decimal newSum = 0;
			// Period columns start at 3. Only columns right of the selected one are written, so
			// selecting column 1 fills every period.
			for(int i = 3; i < colCount; i++)
			{
				if(i > firstEmptyCol)
				{
					mFrame.DistributionGrid.SetCellValue(i, start, valueToFill);

					// Each period is summed as it shows. With 2 decimals that is 8.33 × 12 = 99.96.
					newSum += Math.Round(valueToFill, mDecimalPlaces, MidpointRounding.AwayFromZero);
				}
			}
			// The rounding remainder goes into the last period so that the periods add up to the
			// entered total. In the example the remainder is 0.04, so the last cell becomes
			// 8.37, and 11 × 8.33 + 8.37 = 100.00.
			if(firstEmptyCol == 1 && mFrame.AverageComboBox.SelectedIndex == 1)
			{
				decimal firstCell = mFrame.DistributionGrid.GetCellValueAsFixed(firstEmptyCol,start).ToDecimal();
				decimal remainder = firstCell - newSum;

				if(remainder != 0)
				{
					decimal addRemainder = valueToFill + remainder;
					mFrame.DistributionGrid.SetCellValue(colCount-1,start,addRemainder);
				}
			}
			
			// After the cells are written, UpdateDistribution receives the row and column. The key
			// then receives a fresh copy of mCurrentCCDistris before the footers are recalculated.
			UpdateDistribution(start, firstEmptyCol);
			
			mShadowBo.DistributionKey.CostCentreDistributions = new List<CostCentreDistribution>(mCurrentCCDistris);

			CalculateSumFooters();
		}
		#endregion

		#region FillRestOfCURow
		/// <summary>
		/// Cost unit version of FillRestOfRow. Periods start at column 2, so a total in column 1 is
		/// divided by colCount-2, and any column from 1 on may be copied rightward. Values go both
		/// to the grid cell and to the matching mTableCU row.
		/// </summary>
		public void FillRestOfCURow()
		{
			decimal valueToFill;
			if(mFrame.CUDistributionGrid.CurrentCell == null)
				return;
			int rowIndex = mFrame.CUDistributionGrid.CurrentCell.RowIndex;
			int colIndex = mFrame.CUDistributionGrid.CurrentCell.ColumnIndex;
			int colCount = mFrame.CUDistributionGrid.Columns.Count; 
			if(rowIndex < 0 ||
				String.IsNullOrEmpty(mFrame.CUDistributionGrid[0,rowIndex].Value.ToString()) ||
				colIndex < 1)
				return;

			valueToFill = new decimal();
			if(mFrame.AverageComboBox.SelectedIndex == 0 || colIndex != 1)
			{
				valueToFill = MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[colIndex,rowIndex].Value.ToString());
			}
			else
			{
				// With 14 columns and 100 in column 1, b is 12 and each period gets 8.333…
				int b = colCount - (colIndex+1);
				valueToFill = MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[colIndex,rowIndex].Value.ToString());
				// A total of zero or less fills every period with 0, and no remainder is added
				// later.
				if(valueToFill > 0)
					valueToFill = valueToFill / (decimal)b;
				else
					valueToFill = 0;
			}

			decimal newSum = 0;
			for(int i = 2; i < colCount; i++)
			{
				if(i > colIndex)
				{
					// The grid cell keeps the unrounded share, while mTableCU stores it rounded,
					// for example 8.33.
					mFrame.CUDistributionGrid[i,rowIndex].Value = valueToFill;
					DataRow row = mTableCU.Rows[rowIndex];
					decimal value = Math.Round(valueToFill, mDecimalPlaces, MidpointRounding.AwayFromZero);
					row[i] = value;

					newSum += Math.Round(valueToFill, mDecimalPlaces, MidpointRounding.AwayFromZero);
				}
			}
			if(colIndex == 1 && mFrame.AverageComboBox.SelectedIndex == 1)
			{
				decimal firstCell = MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[colIndex,rowIndex].Value.ToString());
				decimal remainder = new decimal();
				// The remainder is computed only for a positive total. In the example, 100 - 12 ×
				// 8.33 = 0.04, and 8.3333… + 0.04 rounds to 8.37.
				if(firstCell > 0)
				{
					remainder = firstCell - newSum;
				}

				if(remainder != 0)
				{
					decimal addRemainder = valueToFill + remainder;
					DataRow row = mTableCU.Rows[rowIndex];

					decimal value = Math.Round(addRemainder, mDecimalPlaces, MidpointRounding.AwayFromZero);
					// The remainder is written only to the table row's last column, not to the
					// grid cell.
					row[colCount-1] = value;
				}
			}

			// UpdateCUDistribution receives the row and column, then the cost unit footers are
			// summed. Unlike FillRestOfRow, no copy is written back into the key here.
			UpdateCUDistribution(rowIndex, colIndex);

			CalculateCUSumFooters();
		}
		#endregion
		#endregion

	}
}
