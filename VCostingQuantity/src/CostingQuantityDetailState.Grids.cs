/*
 * Keeps the costing quantity detail view's two distribution grids, one for cost centres and one
 * for cost units, in step with the shadow business object and with the frame's actions.
 * FillDistributionGrid and FillCUDistributionGrid copy the key's distributions into
 * mCurrentCCDistris and mCurrentCUDistris and lay out one column per standard period of the
 * selected costing year. Edits then go through UpdateGridRow or UpdateCUGridRow, which write a
 * fresh copy of those lists back to DistributionKey and recompute the sum footers. UpdateActions
 * enables or disables actions from the selected quantity type, the lists and the current cells.
 * GridGetCellColor paints cells from the footer remainder and from mOriginalValues, and column 1
 * of each grid holds a per-row average or sum chosen by AverageComboBox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using FrameworkWrapper;
using IGF.Framework.Classes;
using VarCom10;
using System.Linq;
using VCostingHelper;

namespace VCostingQuantity
{
	public partial class CostingQuantityDetailState : VNewDetailState<CostingQuantity, EmptyData>
	{
        #region Update

		/// <summary>
		/// Recomputes the enabled state of the distribution actions. The order matters: the remove
		/// actions are first set from the lists and current cells, and the later type checks only
		/// narrow them, so the cTAmount zero-value rule and the COST_BASIS block apply on top of
		/// that first result.
		/// </summary>
		public override void UpdateActions()
		{
			bool AmountCCBase;
			bool AmountCTType;
			bool NormalType;
			decimal DVValue = 0;
			decimal CUDValue = 0;
            VException vException = null;

			if (mCurrentCCDistris != null && mCurrentCCDistris.Count > 0)
			{
				mFrame.RemoveCCDistribution.Enabled = true;
			}
			else
			{
				mFrame.RemoveCCDistribution.Enabled = false;
			}

			if (!mShadowBo.IsNew() && mCurrentCUDistris != null && mCurrentCUDistris.Count > 0)
			{
				mFrame.ActionRemoveCUDistribution.Enabled = true;
			}
			else
			{
				mFrame.ActionRemoveCUDistribution.Enabled = false;
			}

			if (mFrame.DistributionGrid.CurrentCell != null)
			{
				int iRow = mFrame.DistributionGrid.CurrentCell.RowIndex;
				// Column 1 holds the row's average or sum of period quantities. Under the cTAmount
				// type a cost centre row can be removed only while this value is 0.
				DVValue = mFrame.DistributionGrid.GetCellValueAsFixed(1, iRow).ToDecimal();
				
				// A current row at or past the grid's row count is not a data row, so removal is
				// turned off for it.
				if (iRow >= mFrame.DistributionGrid.GetRowCount())
				{
					mFrame.RemoveCCDistribution.Enabled = false;
				}
			}

			if (mFrame.CUDistributionGrid.CurrentCell != null)
			{
				int iRow = mFrame.CUDistributionGrid.CurrentCell.RowIndex;
				// Same reading for the cost unit grid, whose column 1 text is parsed to a decimal.
				CUDValue = MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[1, iRow].Value.ToString());

				if (iRow >= mFrame.CUDistributionGrid.RowCount)
				{
					mFrame.ActionRemoveCUDistribution.Enabled = false;
				}
			}

			AmountCCBase = false;
			AmountCTType = false;
			NormalType = false;

            try
            {
                // The three flags stay false when no type is selected. A VException while
                // resolving the enum is traced and also leaves them false, so every type-dependent
                // action below takes the state it has when no type matches.
                if (mFrame.TypeComboBox.SelectedIndex >= 0)
                {
				    AmountCCBase = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.COST_BASIS;
                    AmountCTType = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTAmount;
				    NormalType = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.Normal;
                }
            }
            catch (VException e)
            {
                vException = e;
                IGFTrace.Instance.TraceError("Error: " + vException.ToString());
                AmountCCBase = false;
                AmountCTType = false;
                NormalType = false;
            }

			
			
			// Carry-over is offered only for the Normal type with the formula result box
			// unchecked. For example, a cTAmount quantity, or a Normal one with the formula result
			// checked, gets it disabled.
			if(AmountCTType || AmountCCBase)
			{
				mFrame.VCheckBoxCarryOver.Enabled = false;
			}
			else
			{
				if (NormalType && !mFrame.FormulaResultVCheckBox.Checked)
				{
					mFrame.VCheckBoxCarryOver.Enabled = true;
				}
				else
				{
					mFrame.VCheckBoxCarryOver.Enabled = false;
				}
			}

			// A disabled carry-over box is also cleared, so a value checked under an earlier type
			// does not stay set.
			if(!mFrame.VCheckBoxCarryOver.Enabled)
			{
				mFrame.VCheckBoxCarryOver.Checked = false;
			}

			// This only narrows an already enabled remove action. A row whose column 1 shows 5
			// blocks removal, while a row showing 0 keeps it allowed.
			if(AmountCTType && mFrame.RemoveCCDistribution.Enabled )
			{
				mFrame.RemoveCCDistribution.Enabled = DVValue == 0;
			}
			
			if(AmountCCBase)
			{
				mFrame.RemoveCCDistribution.Enabled = false;
			}

			if(AmountCTType && mFrame.ActionRemoveCUDistribution.Enabled )
			{
				mFrame.ActionRemoveCUDistribution.Enabled = CUDValue == 0;
			}
			
			if(AmountCCBase)
			{
				mFrame.ActionRemoveCUDistribution.Enabled = false;
			}
			
			// COST_BASIS swaps the normal distribution actions for the amount-base actions, so
			// cost centre or cost unit distributions can be added only for other types.
			if(!AmountCCBase)
			{
				mFrame.AddCCDistribution.Enabled = true;
			}
			else
			{
				mFrame.AddCCDistribution.Enabled = false;
			}


			if(!AmountCCBase)
			{
				mFrame.ActionAddCUDistribution.Enabled = true;
			}
			else
			{
				mFrame.ActionAddCUDistribution.Enabled = false;
			}

			// For COST_BASIS the add actions for cost centre, cost type and cost unit bases are
			// enabled, while each remove action needs a saved object and a non-empty matching
			// list.
			if(AmountCCBase)
			{
				mFrame.ActionAmountAddCC.Enabled = true;
				
				if (!mShadowBo.IsNew() && mAmountCostCentreBases != null && mAmountCostCentreBases.Count > 0)
				{
					mFrame.ActionAmountRemoveCC.Enabled = true;
				}
				else
				{
					mFrame.ActionAmountRemoveCC.Enabled = false;
				}
				
				mFrame.ActionAddCTForAmount.Enabled = true;

				if (!mShadowBo.IsNew() && mAmountCostTypeBases != null && mAmountCostTypeBases.Count > 0)
				{
					mFrame.ActionRemoveCTForAmount.Enabled = true;
				}
				else
				{
					mFrame.ActionRemoveCTForAmount.Enabled = false;
				}
				
				mFrame.ActionAmountAddCU.Enabled = true;

				if (!mShadowBo.IsNew() && mAmountCostUnitShorts != null && mAmountCostUnitShorts.Count > 0)
				{
					mFrame.ActionAmountRemoveCU.Enabled = true;
				}
				else
				{
					mFrame.ActionAmountRemoveCU.Enabled = false;
				}
			}

			// Filling the rest of a row follows the active tab: for Normal it is enabled when the
			// remove action of the grid on the visible page is enabled.
			if(NormalType && mFrame.RemoveCCDistribution.Enabled && mFrame.PageControl2.ActivePage ==  mFrame.TabSheetCostCentres)
			{
				mFrame.FillRestOfRow.Enabled = true;
			}
			else if(NormalType && mFrame.ActionRemoveCUDistribution.Enabled && mFrame.PageControl2.ActivePage == mFrame.TabSheetCostunits)
			{
				mFrame.FillRestOfRow.Enabled = true;
			}
			else
			{
				mFrame.FillRestOfRow.Enabled = false;
			}

			// The plan variant choice applies only to the Plan area type. Any other area type
			// clears the selection before the box is disabled.
			if(mFrame.AreaTypeComboBox.SelectedIndex == mAreaTypes.GetIndex(CostingAreaTypeEnum.Plan))
			{
				mFrame.VComboBoxPlanVariantsDK.Enabled = true;
			}
			else
			{
				mFrame.VComboBoxPlanVariantsDK.SelectedIndex = -1;
				mFrame.VComboBoxPlanVariantsDK.Enabled = false;
			}
		}

		#endregion

		#region Grid

		/// <summary>
		/// Cell formatting handler for the cost centre grid, skipped entirely while mOptimize is
		/// set. Cells for which GridCanEditCell clears draw are greyed, except column 1, whose
		/// colour carries the remainder state.
		/// </summary>
		public void GridGetCellColor(object sender, DataGridViewCellFormattingEventArgs e)
		{
            int iZero = 0;

			if(mOptimize)
			{
				return;
			}

			int iDataRow = mFrame.DistributionGrid.CellToDataRowIndex(e.RowIndex);

			decimal distributeValue;
			int iRowCount = mFrame.DistributionGrid.GetRowCount();
			int iDataCol = mFrame.DistributionGrid.CellToDataColumnIndex(e.ColumnIndex);

			bool draw = true;
			GridCanEditCell(e.RowIndex, e.ColumnIndex, ref draw);
			if(draw == false && iDataCol != 1)
			{
				e.CellStyle.BackColor = SystemColors.ButtonFace;
				return;
			}
			
			// Change highlighting needs a saved object, so new or missing objects keep the default
			// colours apart from the greying above.
			if(mShadowBo == null || mShadowBo.IsNew())
			{
				return;
			}

			if( iDataCol == 1 )
			{
				// The last row shows the colour of the remainder that is still unallocated (the
				// footer's second row). When a distribute value is set, the colour means: lime if
				// nothing is left (0), red if too much was allocated (below 0), yellow if some is
				// still open (above 0).
				if(iDataRow == iRowCount -1 && mFrame.DistributeValueNumberField.GetDecimal() != iZero )
				{
					distributeValue = mFrame.SumCCGrid.GetCellValueAsFixed(iDataCol, 1).ToDecimal();
					if(distributeValue == iZero)
					{
                        e.CellStyle.BackColor = Color.Lime;
						return;
					}
					if(distributeValue < iZero)
					{
                        e.CellStyle.BackColor = Color.Red;
						return;
					}
					if(distributeValue > iZero)
					{
                        e.CellStyle.BackColor = Color.Yellow;
						return;
					}
				}
                e.CellStyle.BackColor = SystemColors.Info;
				return;
			}

			// Rows past the grid's data rows are not compared with the original values. The same
			// holds for columns 0 to 2, which hold the label, the average or sum and the
			// activity-unit flag.
			if( iDataRow > iRowCount - mFrame.DistributionGrid.FixedRows)
			{
				return;
			}
			if( iDataCol <= 2 )
			{
				return;
			}

			// Without stored original values, every period cell is drawn in red.
			if (mOriginalValues == null)
			{
				//Neue KM-Karte
                e.CellStyle.ForeColor = Color.Red;
				return;
			}

			if(mOriginalValues.CostCentreDistributions == null || mOriginalValues.CostCentreDistributions.Count == 0)
			{
				//Neue Distribution
				return;
			}

			if(iDataRow >= mOriginalValues.CostCentreDistributions.Count)
			{
				//Neue Distribution
				return;
			}
			// Period columns start at 3, so column 5 is compared with Quantities[2] of the same
			// row in mOriginalValues. A different value turns the text red, and rows or periods
			// that are not in the originals stay uncoloured.
			decimal cellValue = mFrame.DistributionGrid.GetCellValueAsFixed(iDataCol, iDataRow).ToDecimal();
			List<Decimal> distribution = mOriginalValues.CostCentreDistributions[iDataRow].Quantities;
			if(distribution.Count == 0)
			{
				//Neue Distribution
				return;
			}
			if (distribution.Count <= iDataCol - 3)
			{
				//Neue Daten
				return;
			}
			decimal ccVal = distribution[iDataCol - 3];

			if (cellValue != ccVal)
			{
			    e.CellStyle.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Applies an edit in the cost centre grid, and only for the Normal type. An edit in column
		/// 1 is handed to FillRestOfRow. Any other column updates that cell's distribution for the
		/// selected row. DistributionKey then gets a new list built from mCurrentCCDistris, so it
		/// does not share that list object, and the sum footers are recalculated.
		/// </summary>
		public void UpdateGridRow(int iCol)
		{
			if (mShadowBo.CostingQuantityShort.Type != CostingQuantityTypeEnum.Normal)
			{
				return;
			}

			if (iCol == 1)
			{
				FillRestOfRow();
				return;
			}

			int iRow = mFrame.DistributionGrid.GetSelectedRowIndex();
			UpdateDistribution(iRow, iCol);

			mShadowBo.DistributionKey.CostCentreDistributions = new List<CostCentreDistribution>(mCurrentCCDistris);
			this.CalculateSumFooters();
		}

		public void UpdateGridRow() 
		{
			// Uses the grid's selected column.
			this.UpdateGridRow(mFrame.DistributionGrid.GetSelectedColumnIndex());
		}

		/// <summary>
		/// Cost unit counterpart of UpdateGridRow. With no current row, the edit is applied to row
		/// 0.
		/// </summary>
		public void UpdateCUGridRow(int iCol)
		{
			if (mShadowBo.CostingQuantityShort.Type != CostingQuantityTypeEnum.Normal)
			{
				return;
			}

			if (iCol == 1)
			{
				FillRestOfCURow();
				return;
			}

			int iRow = 0;
			if (mFrame.CUDistributionGrid.CurrentRow != null)
			{
				iRow = mFrame.CUDistributionGrid.CurrentRow.Index;
			}
			UpdateCUDistribution(iRow, iCol);

			mShadowBo.DistributionKey.CostUnitDistributions = new List<CostUnitDistribution>(mCurrentCUDistris);
			this.CalculateCUSumFooters();
		}

		public void UpdateCUGridRow()
        {
            // Takes the column of the current cell, so a current cell must exist when this is
            // called.
            this.UpdateCUGridRow(mFrame.CUDistributionGrid.CurrentCell.ColumnIndex);
		}

		#endregion

        #region Events

		public void AverageValueChecked()
		{
            this.AverageValueChecked(false);
		}

        /// <summary>
        /// Switches column 1 of both grids between average and sum under a wait cursor. The headers
        /// are set first. Then every row's column 1 is recomputed through UpdateDistribution or
        /// UpdateCUDistribution, written back to DistributionKey and summed in the footers. With
        /// IsInitial false, the selection moves to column 1 of the selected row. Nothing happens
        /// without header strings or with fewer than two columns.
        /// </summary>
        public void AverageValueChecked(bool IsInitial)
        {
            int i;
            int rowCount;

            using(VWaitCursor waitCursor = new VWaitCursor())
            {
                if (mColHeaderStringList == null)
                {
                    return;
                }

                if (mFrame.DistributionGrid.ColumnCount < 2)
                {
                    return;
                }

                // Index 0 means average, which matches FillDistributionGrid: there it divides the
                // period sum by the count for that index.
                if(mFrame.AverageComboBox.SelectedIndex == 0)
                {
                    mFrame.DistributionGrid.SetHeaderText(1, mColHeaderStringList.Strings[1]);
                    mFrame.CUDistributionGrid.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
                }
                else
                {
                    mFrame.DistributionGrid.SetHeaderText(1, mColHeaderStringList.Strings[2]);
                    mFrame.CUDistributionGrid.Columns[1].HeaderText = mColHeaderStringList.Strings[2];
                }

                if (mFrame.DistributionGrid.RowCount > 0)
                {
                    rowCount = mFrame.DistributionGrid.GetRowCount();
                    for (i = 0; i < rowCount; ++i)
                    {
                        UpdateDistribution(i, 1);
                    }

                    mShadowBo.DistributionKey.CostCentreDistributions = new List<CostCentreDistribution>(mCurrentCCDistris);
                    this.CalculateSumFooters();
                }

                if (mFrame.CUDistributionGrid.RowCount > 0)
                {
                    rowCount = mFrame.CUDistributionGrid.RowCount;
                    for (i = 0; i < rowCount; ++i)
                    {
                        UpdateCUDistribution(i, 1);
                    }

                    mShadowBo.DistributionKey.CostUnitDistributions = new List<CostUnitDistribution>(mCurrentCUDistris);
                    this.CalculateCUSumFooters();
                }

                if (!IsInitial)
                {
                    mFrame.DistributionGrid.SelectCellAt(1, mFrame.DistributionGrid.GetSelectedRowIndex());
                }
            }
        }
        

		/// <summary>
		/// A distribute value of 0 turns off the remainder colouring in GridGetCellColor. Any other
		/// value colours the last row from the recounted footer.
		/// </summary>
		public void DistributeValueChanged()
		{
            this.EnableSave();
            this.CalculateSumFooters();
            this.CalculateCUSumFooters();
            // The last rows' colour follows the recounted remainder, so both grids are repainted.
            mFrame.DistributionGrid.Invalidate();
            mFrame.CUDistributionGrid.Invalidate();
		}

		/// <summary>
		/// Gives the distribute value field as many decimal places as the shadow object's quantity
		/// unit. With no unit set, or when the lookup throws a VException (which is traced), the
		/// field keeps its current places.
		/// </summary>
		public void QuantityNumberFieldExit()
		{
			string quantityUnit = mShadowBo.CostingQuantityShort.OidQuantityUnit;
			if(String.IsNullOrEmpty(quantityUnit))
			{
				return;
			}

            VException exception = null;
            try
            {
                mFrame.DistributeValueNumberField.DecimalPlaces = mBaseQuantityUnits.GetObjectByOid(quantityUnit).DecimalPlaces;				
            }
            catch (VException e)
            {
                exception = e;
                IGFTrace.Instance.TraceError("Error: " + exception.ToString());
            }
        }
		#endregion

		#region Kontextmenu
		/// <summary>
		/// Fill rest of row is offered only when cost centre distributions exist and the selected
		/// row is below the row count minus 2. With 6 grid rows, rows 0 to 3 qualify.
		/// </summary>
		public void ContextPopup()
		{
			bool enabled = mCurrentCCDistris.Count > 0;
			int iRow = mFrame.DistributionGrid.GetSelectedRowIndex();
			int iMaxRow = mFrame.DistributionGrid.GetRowCount() - 2;
			enabled = enabled && iRow < iMaxRow;
			mFrame.FillRestOfRow.Enabled = enabled;

		}

		/// <summary>
		/// Same rule for the cost unit grid, taking row 0 when there is no current row.
		/// </summary>
		public void CUContextPopup()
		{
			bool enabled = mCurrentCUDistris.Count > 0;
            int iRow = 0;
            if (mFrame.CUDistributionGrid.CurrentRow != null)
            {
                iRow = mFrame.CUDistributionGrid.CurrentRow.Index;
            }
            int iMaxRow = mFrame.CUDistributionGrid.RowCount - 2;
			enabled = enabled && iRow < iMaxRow;
			mFrame.ActionFillRestOfCURow.Enabled = enabled;
		}
		#endregion
	
		#region Kostenstellenkm
		/// <summary>
		/// Rebuilds the cost unit grid from a fresh DataTable for distribution indices from up to,
		/// but not including, to. The columns are the label (Col0, read-only), the average or sum
		/// (Col1) and one decimal column per standard period of the selected costing year, so 12
		/// periods give 14 columns. This grid has no activity-unit column, so its periods start at
		/// column 2 rather than 3.
		/// </summary>
		void FillCUDistributionGrid(uint from, uint to)
		{
			int iPeriod;
			uint Counter;

			Interval interval;
			CostingYear year;

		    string companyTag = null;
		    year = null;
            string yearTag = null;
            interval = null;
			   			
			//Grid initiallisieren:
			mGridLoader.SetValues((uint)mCurrentCUDistris.Count, from, to);

			// The red image shows when the loader reports that not all distributions fall in this
			// range, and the green one shows otherwise.
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = !mFrame.ImgRed.Visible;

			// The changed flag is reset to false before the grid is rebuilt.
			SetChanged(false);
			companyTag = mDocumentController.GetCurrentCompany().ObjectID;
			int cyInd = mFrame.CostingYearComboBox.SelectedIndex;
			year = mCostingYears.GetObject( ref cyInd);
			yearTag = year.ObjectID;

            CostingSetup masterData;
            masterData = mCostingSetup;
			PeriodDistributionTypeEnum periodType = masterData.PeriodDistributionType;

			interval = year.Interval;
			// Periods come from the year's date interval split by the setup's
			// PeriodDistributionType, and are kept in mCUPeriods.
			mCUPeriods = Period.GetStandardPeriods(interval.GetDateFrom(), interval.GetDateTo(), periodType);

            mTableCU = new DataTable();
            // The data source is detached before the column count is set for the new table.
            mFrame.CUDistributionGrid.DataSource = null;
            mFrame.CUDistributionGrid.ColumnCount = mCUPeriods.Count + 2;
			
			ColumnNamesCU = new List<string>();
            mTableCU.Columns.Add(new DataColumn("Col0", typeof(string)));
			// ColumnNamesCU lists the table columns in order and is passed with the table to
			// SetDataSource.
			ColumnNamesCU.Add("Col0");
            mFrame.CUDistributionGrid.Columns[0].ReadOnly = true;
            mTableCU.Columns.Add(new DataColumn("Col1", typeof(decimal)));
            ColumnNamesCU.Add("Col1");
            mFrame.CUDistributionGrid.Columns[0].HeaderText = mColHeaderStringList.Strings[3];
            mFrame.CUDistributionGrid.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
            if (mFrame.AverageComboBox.SelectedIndex == 0)
            {
                mFrame.CUDistributionGrid.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
            }
            else
            {
                mFrame.CUDistributionGrid.Columns[1].HeaderText = mColHeaderStringList.Strings[2];
            }
			

			for (iPeriod = 0; iPeriod < mCUPeriods.Count; ++iPeriod)
			{
				int columnIndex = iPeriod + 2;
                mTableCU.Columns.Add(new DataColumn("Col" + columnIndex, typeof(decimal)));
				ColumnNamesCU.Add("Col" + columnIndex);
				mFrame.CUDistributionGrid.Columns[columnIndex].HeaderText = mCUPeriods[iPeriod].GetDescription().GetString();
			}

			// Each index is passed to FillTableDataCU before the table is bound.
			for (Counter = from; Counter < to ; ++Counter)
			{	
                FillTableDataCU((int)Counter, -1);
			}

            mFrame.CUDistributionGrid.SetDataSource(ref mTableCU, ColumnNamesCU.ToArray());
			CUContextPopup();

            mFrame.CUDistributionGrid.Columns[0].Width = 120;
            mFrame.CUDistributionGrid.Columns[0].Frozen = true;
            mFrame.SumCUGrid.VFixedColumns = 1;

			for (Counter = 1; Counter < mFrame.CUDistributionGrid.ColumnCount; ++Counter)
			{
                mFrame.CUDistributionGrid.Columns[(int)Counter].Width = 70;
			}

			mDocumentController.UpdateActions();
		}

		/// <summary>
		/// Loads mCurrentCUDistris from the key and fills the grid. For Normal, all rows are shown.
		/// Otherwise the From and To fields choose the range, and a To above Count - 1 becomes
		/// Count: with 10 distributions, To 15 shows up to index 9, while To 9 stops before index
		/// 9. When ShowFixVar returns true, the fix and variable grids get the same range. The
		/// progress bar is then set to full and hidden.
		/// </summary>
		public void FillCUDistributionGrid()
		{
            uint Counter;
		    uint visualFrom;

			bool bInitFix = ShowFixVar();

			mCurrentCUDistris = new List<CostUnitDistribution>(mShadowBo.DistributionKey.CostUnitDistributions);
			Counter = (uint)mCurrentCUDistris.Count;

			if (mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.Normal)
			{
				FillCUDistributionGrid(0, Counter);

				if (bInitFix)
				{
					FillCUDistributionGridFix(0, Counter);
					FillCUDistributionGridVar(0, Counter);
				}
			}
			else
			{
				visualFrom = (uint)mFrame.VNumberField_From.GetInt();
                Counter = (uint)mFrame.VNumberField_To.GetInt();
                if (Counter > mCurrentCUDistris.Count - 1)
				{
					Counter = (uint)mCurrentCUDistris.Count;
				}

                FillCUDistributionGrid(visualFrom, Counter);

				if (bInitFix)
				{
					FillCUDistributionGridFix(visualFrom, Counter);
					FillCUDistributionGridVar(visualFrom, Counter);
				}
			}

            string message = mMessageText.Strings[2];
			this.ShowProgressBar(100, 100, ref message, 5, 7, 0,false);
			this.HideProgressBar();
		}

		/// <summary>
		/// Refills the cost centre grid for distribution indices from up to, but not including, to,
		/// placing each index in grid row Counter - from, so with from 5 index 7 lands in row 2.
		/// Column 0 holds "(index) code - description", column 2 IsActivityUnit, column 1 the
		/// average or sum, and the columns from 3 hold the period quantities. Updates are suspended
		/// and the grid is disabled until all rows are written.
		/// </summary>
		void FillDistributionGrid(uint from, uint to)
		{
			int kmCol;
			int i;
            int colCount;

			uint Counter;
            string sKMDescription;

			Interval interval;
			CostingYear year;

			decimal decValue;

            string companyTag = null;
		    year = null;
            string yearTag = null;
            interval = null;

			companyTag = mDocumentController.GetCurrentCompany().ObjectID;
			int cyInd = mFrame.CostingYearComboBox.SelectedIndex;
			year = mCostingYears.GetObject(ref cyInd);
			yearTag = year.ObjectID;
			PeriodDistributionTypeEnum periodType = mCostingSetup.PeriodDistributionType;
			interval = year.Interval;
			
			//Grid initiallisieren:
			mGridLoader.SetValues((uint)mCurrentCCDistris.Count, from, to);
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = !mFrame.ImgRed.Visible;

			mDocumentController.UpdateActions();
			
			mFrame.DistributionGrid.Empty();
			mFrame.DistributionGrid.Enabled = false;
			mFrame.DistributionGrid.BeginUpdate();
			mFrame.DistributionGrid.ClearHeaderText();
			mFrame.DistributionGrid.SetHeaderText(0, mColHeaderStringList.Strings[0]);
            mFrame.DistributionGrid.SetHeaderText(1, mColHeaderStringList.Strings[1]);
			mFrame.DistributionGrid.SetHeaderText(2, mColHeaderStringList.Strings[3]);

            if(mFrame.AverageComboBox.SelectedIndex == 0)
            {
                mFrame.DistributionGrid.SetHeaderText(1, mColHeaderStringList.Strings[1]);
            }
            else
            {
                mFrame.DistributionGrid.SetHeaderText(1, mColHeaderStringList.Strings[2]);
            }


			// The VDate objects wrap the year's interval bounds and are disposed once mPeriods is
			// built.
			using(VDate dateEnd = new VDate(((System.DateTime)interval.GetDateTo().ToDateTime())))
            {
                using (VDate dateStart = new VDate(((System.DateTime)interval.GetDateFrom().ToDateTime())))
                {
                    mPeriods = Period.GetStandardPeriods(dateStart,dateEnd,periodType);
                }
            }

           

			// The grid is resized to the period count + 3 columns. For example, 12 periods with 10
			// columns appends 5 columns, while 17 columns removes 2 columns from index 0.
			colCount = mFrame.DistributionGrid.GetColumnCount();
			if(colCount > mPeriods.Count + 3)
			{
				int diff = colCount - (mPeriods.Count + 3);
				while(diff >0)
				{
					mFrame.DistributionGrid.RemoveColumn(0);
					diff--;
				}
			}
			if(colCount < mPeriods.Count + 3)
			{
				int diff = mPeriods.Count + (3 - colCount);
				while(diff >0)
				{
					mFrame.DistributionGrid.AppendColumn();
					diff--;
				}
			}
			mFrame.DistributionGrid.VFixedColumns = 1;
			mFrame.SumCCGrid.VFixedColumns = 1;
			
			for (i = 0; i < mPeriods.Count; ++i)
			{
				mFrame.DistributionGrid.SetHeaderText(i + 3, mPeriods[i].GetDescription().GetString());
			}

			// Each index advances the progress bar, and indices the loader reports as out of range
			// are skipped.
			for (Counter = from; Counter < to ; ++Counter)
			{	
                string message = mMessageText.Strings[2];
                this.ShowProgressBar((int)Counter, mCurrentCCDistris.Count - 1, ref message, 2, 7, 0,false);
			    if(mGridLoader.OutOfRange(Counter))
			    {
			    	continue;
			    }
			
			    // The first index is written to row 0 without appending, so the grid is relied on
			    // to hold one row after Empty. The append flag passed is true only for the last
			    // index.
			    if(Counter > from)
			    {
                    bool append = (Counter == to - 1);
			    	mFrame.DistributionGrid.AppendRow(append);
			    }

				sKMDescription = "(" + Counter.ToString() + ") " + mCurrentCCDistris[(int)Counter].CCCode + " - " + mCurrentCCDistris[(int)Counter].CCDescription.GetString();
				mFrame.DistributionGrid.SetCellValue(0, (int)(Counter - from), sKMDescription);
				mFrame.DistributionGrid.SetCellValue(2, (int)(Counter - from), mCurrentCCDistris[(int)Counter].IsActivityUnit);

                decValue = 0;
				// Only as many period columns are filled as both the periods and the row's
				// quantities allow: with 12 periods and 8 quantities, columns 3 to 10 get values.
				int periodLimit = Math.Min(mPeriods.Count, mCurrentCCDistris[(int)Counter].Quantities.Count);
				for (int periodCount = 0; periodCount < periodLimit; ++periodCount)
				{
					kmCol = periodCount + 3;
					decimal cellValue = mCurrentCCDistris[(int)Counter].Quantities[periodCount];
                    mFrame.DistributionGrid.SetCellValue(kmCol, (int)(Counter - from), cellValue);
                    decimal val = mCurrentCCDistris[(int)Counter].Quantities[periodCount];
				    decValue = decValue + val;
				}
                // The average divides by the number of quantities shown. For example, 10, 20 and
                // 30 give 20, and the sum would be 60. A row with none shows 0 rather than dividing
                // by zero.
                if (periodLimit > 0)
                {
				    if (mFrame.AverageComboBox.SelectedIndex == 0)
				    {
                        decimal count = periodLimit;
					    decimal sum = decValue / count;
                        mFrame.DistributionGrid.SetCellValue(1, (int)(Counter - from), sum);
				    }
				    else
				    {
                        mFrame.DistributionGrid.SetCellValue(1, (int)(Counter - from), decValue);
				    }
                }
                else
                {
                    mFrame.DistributionGrid.SetCellValue(1, (int)(Counter - from), 0);
                }
			}
			mFrame.DistributionGrid.Enabled = true;

			ContextPopup();
			mFrame.DistributionGrid.EndUpdate();
		}

		/// <summary>
		/// Cost centre counterpart of FillCUDistributionGrid. Here a To at or above Count - 1
		/// becomes Count: with 10 distributions, To 9 or more shows through index 9, while To 8
		/// stops before index 8.
		/// </summary>
		public void FillDistributionGrid()
		{
            uint Counter;
		    uint visualFrom;

			bool bInitFix = ShowFixVar();

			mCurrentCCDistris = new List<CostCentreDistribution>(mShadowBo.DistributionKey.CostCentreDistributions);
			Counter = (uint)mCurrentCCDistris.Count;

			if(mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.Normal) 
			{
				FillDistributionGrid(0, Counter);

				if (bInitFix)
				{
					FillDistributionGridFix(0, Counter);
					FillDistributionGridVar(0, Counter);
				}
			}
			else
			{
				visualFrom = (uint)mFrame.VNumberField_From.GetInt();
                Counter = (uint)mFrame.VNumberField_To.GetInt();
                if (Counter >= mCurrentCCDistris.Count - 1)
				{
					Counter = (uint)mCurrentCCDistris.Count;
				}

                FillDistributionGrid(visualFrom, Counter);

				if (bInitFix)
				{
					FillDistributionGridFix(visualFrom, Counter);
					FillDistributionGridVar(visualFrom, Counter);
				}
			}

            string message = mMessageText.Strings[2];
			this.ShowProgressBar(100, 100, ref message, 4, 7, 0,false);
			this.HideProgressBar();
		}
#endregion
	}
}
