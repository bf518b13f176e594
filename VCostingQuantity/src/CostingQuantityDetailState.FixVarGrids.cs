/*
 * Fills and maintains the period distribution grids of a costing quantity detail view, for cost
 * centres and cost units, each in a main, a fixed and a variable form. Each fill method reads the
 * costing year chosen in the year combo and asks Period for the standard periods of that year's
 * interval under the setup's period distribution type. It then lays out one column per period
 * after the leading columns and writes only rows from..to-1 of the caller's window. mGridLoader
 * tracks that window and sets whether the red or green indicator shows. Sum footers for the fixed
 * and variable grids are built only when direct costing is on and the type combo shows the fix/var
 * type. Edits to the main cost-centre grid flow back through UpdateDistribution, which copies the
 * row into its distribution's quantities and recomputes the sum or average column.
 */
using VarCom10;
using System;
using System.Collections.Generic;
using FrameworkWrapper;
using BaseWrapper;
using VWE.Framework.Base.Controls;
using BasicCostingWrapper;
using System.Data;
using System.Windows.Forms;
using CostingStringLists;


namespace VCostingQuantity
{
	public partial class CostingQuantityDetailState : VNewDetailState<CostingQuantity, EmptyData>
	{
		#region  Overrides

          /// <summary>
          /// Drops the reference to the cost type group and blanks its panel without calling
          /// Dispose, unlike DoClearAllGroups below.
          /// </summary>
          public void DoClearCTGroup()
          {
               mCostTypeGroup = null;
               mFrame.CTGroupVEditPanel.Text = "";
          }
          
		/// <summary>
		/// Disposes each of the three groups (cost type, cost centre, cost unit) that is set, then
		/// nulls the field and blanks the matching panel. Null fields are only cleared, so a second
		/// call just blanks the panels again.
		/// </summary>
		public void DoClearAllGroups()
          {
               if (mCostTypeGroup != null)
               {
                    mCostTypeGroup.Dispose();
               }
               mCostTypeGroup = null;
               mFrame.CTGroupVEditPanel.Text = "";
               if (mCostCentreGroup != null)
               {
                    mCostCentreGroup.Dispose();
               }
               mCostCentreGroup = null;
               mFrame.CCGroupVEditPanel.Text = "";
               if (mCostUnitGroup != null)
               {
                    mCostUnitGroup.Dispose();
               }
               mCostUnitGroup = null;
               mFrame.CUGroupVEditPanel.Text = "";
          }
	

		/// <summary>
		/// Passes 3 to MakeGridFooter, the number of columns ahead of the first period column in
		/// the cost-centre grids filled below: the label, the sum or average, and the activity-unit
		/// flag.
		/// </summary>
		public void CalculateSumFooters(VGrid sumgrid, VGrid datagrid)
		{
			MakeGridFooter(sumgrid, datagrid, 3);

		}
		
		/// <summary>
		/// The main cost-centre grid always gets a footer. The fixed and variable pairs get one
		/// only when the setup exists, direct costing is enabled and the type combo sits on the
		/// fix/var entry, so their grids are left alone otherwise.
		/// </summary>
		public void CalculateSumFooters()
		{
			bool isDM;
               
			if (mCostingSetup != null && mCostingSetup.IsDirectCostingEnabled && mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTFixVar))
                    isDM = true;
               else
                    isDM = false;
			
			CalculateSumFooters(mFrame.SumCCGrid, mFrame.DistributionGrid);
               if (isDM)
               {
                    CalculateSumFooters(mFrame.SumCCGridFix, mFrame.DistributionGridFix);                    
                    CalculateSumFooters(mFrame.SumCCGridVar, mFrame.DistributionGridVar);
               }


		}
		
		/// <summary>
		/// Passes 2 because the cost-unit tables built below have exactly two columns, Col0 and
		/// Col1, before the period columns.
		/// </summary>
		public void CalculateCUSumFooters(VGrid sumgrid, DBGrid datagrid)
		{
			MakeGridFooter(sumgrid, datagrid, 2);
		}

          /// <summary>
          /// Makes the same fix/var choice as the cost-centre version, but it reads mCostingSetup
          /// without a null check, so the setup must already be loaded when this is called.
          /// </summary>
          public void CalculateCUSumFooters()
          {
               bool isDM;

               if (mCostingSetup.IsDirectCostingEnabled && mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTFixVar))
                    isDM = true;
               else
                    isDM = false;

               CalculateCUSumFooters(mFrame.SumCUGrid, mFrame.CUDistributionGrid);
               if (isDM)
               {
                    CalculateCUSumFooters(mFrame.SumCUGridFix, mFrame.CUDistributionGridFix);
                    CalculateCUSumFooters(mFrame.SumCUGridVar, mFrame.CUDistributionGridVar);
               }
          }

		/// <summary>
		/// The empty code is checked first, then the quantity unit. An index below 1 fails, so
		/// entry 0 counts as no selection just like -1. Focus moves to the offending control before
		/// ThrowException is called.
		/// </summary>
		public override void CheckValues()
		{
			if (mFrame.CodeEdit.Text.Length == 0)
			{
				mFrame.CodeEdit.Focus();
				VExceptionMgr.ThrowException("CostingQuantity", 10001);
			}

			if (mFrame.QUComboBox.SelectedIndex < 1)
			{
				mFrame.QUComboBox.Focus();
				VExceptionMgr.ThrowException("CostingQuantity", 10002);
			}
		}
		
		/// <summary>
		/// Acts only on an empty entry, writing 0 into the matching cell of mTableCU so that a
		/// cleared cell holds zero rather than an empty value. It returns false in every case.
		/// </summary>
		public bool CUDistributionGrid_CellValidating(int col, int row, string value)
		{
			decimal d = 0;			
			DataRow dr = null;
			decimal cellvalue;
			bool ret = false;
			
			if (string.IsNullOrEmpty(value))
			{
				d = 0;
				// row and col index mTableCU directly, so both must lie within its rows and
				// columns.
				dr = mTableCU.Rows[row];
				cellvalue = 0;
				dr[col] = cellvalue;
				return ret;
			}
			return ret;
		}

		#endregion

		#region GridLoader

		/// <summary>
		/// Hides the navigator panel only for the distribution-key type. When the panel is shown,
		/// its From and To fields get 0 and 10000; when it is hidden, they get 0 and the step of
		/// 100.
		/// </summary>
		private void InitNavigator()
		{
               int min = 0;
               int max = 10000;
               uint step = 100;

               mFrame.GridNavigator_VPanel.Visible = (mFrame.TypeComboBox.SelectedIndex != mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.DistributionKey));

               if (mFrame.GridNavigator_VPanel.Visible)
               {
                    mFrame.VNumberField_From.SetDecimal(min);

                    mFrame.VNumberField_To.SetDecimal(max);
               }
               else
               {
                    mFrame.VNumberField_From.SetDecimal(min);

                    mFrame.VNumberField_To.SetDecimal(step);
               }
		}
	
		/// <summary>
		/// Rebuilds the fixed cost-unit table from scratch: one string column, one decimal column,
		/// then one decimal column per standard period of the selected costing year. It fills rows
		/// from..to-1 and binds the table with the parallel column-name list. Example: twelve
		/// periods give Col0 to Col13 and a grid ColumnCount of 14.
		/// </summary>
		private void FillCUDistributionGridFix(uint from, uint to)
		{
			int i;
			uint row;
			int j;
			Interval interval;
			CostingYear costingYear;
			string costingYearOid;
			string companyOid;
			PeriodDistributionTypeEnum pType;
			int yearIndex;

			// Gives the loader the full distribution count and the requested window. The red image
			// shows when the window does not cover all rows, the green one otherwise.
			mGridLoader.SetValues((uint)mCurrentCUDistris.Count, from, to);
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = (!mFrame.ImgRed.Visible);
			this.SetChanged(false);

			companyOid = mDocumentController.GetCurrentCompany().ObjectID;
			yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref yearIndex);
			costingYearOid = costingYear.ObjectID;
			pType = mCostingSetup.PeriodDistributionType;
			interval = costingYear.Interval;
			// Also overwrites mCUPeriods, so it ends up with the same list as mCUPeriodsFix;
			// whichever cost-unit fill runs last decides its content.
			mCUPeriodsFix = mCUPeriods = Period.GetStandardPeriods(interval.GetDateFrom(), interval.GetDateTo(), pType);
             
			#region CUDistributionGridFix

			mTableCUFix = new System.Data.DataTable();
			// Detaches the grid from its old table before ColumnCount changes and the new table is
			// bound further down.
			mFrame.CUDistributionGridFix.DataSource = null;
			mFrame.CUDistributionGridFix.ColumnCount = mCUPeriods.Count + 2;
			ColumnNamesCUFix = new List<string>();
			mTableCUFix.Columns.Add(new System.Data.DataColumn("Col0", typeof(string)));
			ColumnNamesCUFix.Add("Col0");
			mTableCUFix.Columns.Add(new System.Data.DataColumn("Col1", typeof(decimal)));
			ColumnNamesCUFix.Add("Col1");
			mFrame.CUDistributionGridFix.Columns[0].HeaderText = mColHeaderStringList.Strings[3];

			mFrame.CUDistributionGridFix.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
			// The column 1 header follows the average combo: index 0 takes header text 1, any
			// other index takes text 2. This matches the average or sum the cost-centre grids
			// compute for that column.
			if (mFrame.AverageComboBox.SelectedIndex == 0)
				mFrame.CUDistributionGridFix.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
			else
				mFrame.CUDistributionGridFix.Columns[1].HeaderText = mColHeaderStringList.Strings[2];

			for (i = 0;i < mCUPeriods.Count;i++)
			{
				int tmpi;
				// Builds the table column name and the ColumnNamesCUFix entry the same way, "Col"
				// plus i+2, so SetDataSource can pair names and columns by position.
				mTableCUFix.Columns.Add(new System.Data.DataColumn("Col" + (tmpi = i + 2).ToString(), typeof(decimal)));

				ColumnNamesCUFix.Add("Col" + (tmpi = i + 2).ToString());
				mFrame.CUDistributionGridFix.Columns[i + 2].HeaderText = mCUPeriods[i].GetDescription().GetString();
			}
			// Adds only rows from..to-1 to the table, so the bound grid holds just the requested
			// window.
			for (row = from;row < to;row++)
			{
				FillTableDataCUFix((int)row, -1);
			}
			mFrame.CUDistributionGridFix.SetDataSource(ref mTableCUFix, ColumnNamesCUFix.ToArray());
			CUContextPopup();
			// Freezes column 0 at 120 wide so the label stays in view while the period columns,
			// each 70 wide, scroll.
			mFrame.CUDistributionGridFix.Columns[0].Width = 120;
			mFrame.CUDistributionGridFix.Columns[0].Frozen = true;
			mFrame.SumCUGridFix.VFixedColumns = 1;
			for (j = 1;j < mFrame.CUDistributionGridFix.ColumnCount;j++)
			{
				mFrame.CUDistributionGridFix.Columns[j].Width = 70;
			}

			mDocumentController.UpdateActions();

			#endregion
		} //FillCUDistributionGridFix


		/// <summary>
		/// Builds the variable table mTableCUVar and its own name list with the same steps as
		/// FillCUDistributionGridFix. It also overwrites mCUPeriods, now with mCUPeriodsVar's list.
		/// </summary>
		private void FillCUDistributionGridVar(uint from, uint to)
		{
			int i;
			uint row;
			int j;
			Interval interval;
			CostingYear costingYear;
			string costingYearOid;
			string companyOid;
			PeriodDistributionTypeEnum pType;
			int yearIndex;

			mGridLoader.SetValues((uint)mCurrentCUDistris.Count, from, to);
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = (!mFrame.ImgRed.Visible);
			this.SetChanged(false);

               companyOid = mDocumentController.GetCurrentCompany().ObjectID;
			yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref yearIndex);
			costingYearOid = costingYear.ObjectID;
			pType = mCostingSetup.PeriodDistributionType;
			interval = costingYear.Interval;
			mCUPeriodsVar = mCUPeriods = Period.GetStandardPeriods(interval.GetDateFrom(), interval.GetDateTo(), pType);

			#region CUDistributionGridVar

			mTableCUVar = new System.Data.DataTable();
			mFrame.CUDistributionGridVar.DataSource = null;
			mFrame.CUDistributionGridVar.ColumnCount = mCUPeriods.Count + 2;
			ColumnNamesCUVar = new List<string>();
			mTableCUVar.Columns.Add(new System.Data.DataColumn("Col0", typeof(string)));
			ColumnNamesCUVar.Add("Col0");
			mTableCUVar.Columns.Add(new System.Data.DataColumn("Col1", typeof(decimal)));
			ColumnNamesCUVar.Add("Col1");
			mFrame.CUDistributionGridVar.Columns[0].HeaderText = mColHeaderStringList.Strings[3];
			mFrame.CUDistributionGridVar.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
			if (mFrame.AverageComboBox.SelectedIndex == 0)
				mFrame.CUDistributionGridVar.Columns[1].HeaderText = mColHeaderStringList.Strings[1];
			else
				mFrame.CUDistributionGridVar.Columns[1].HeaderText = mColHeaderStringList.Strings[2];

			for (i = 0;i < mCUPeriods.Count;i++)
			{
				int tmpi;
				mTableCUVar.Columns.Add(new System.Data.DataColumn("Col" + (tmpi = i + 2).ToString(), typeof(decimal)));

				ColumnNamesCUVar.Add("Col" + (tmpi = i + 2).ToString());
				mFrame.CUDistributionGridVar.Columns[i + 2].HeaderText = mCUPeriods[i].GetDescription().GetString();
			}
			for (row = from;row < to;row++)
			{
				FillTableDataCUVar((int)row, -1);
			}
			mFrame.CUDistributionGridVar.SetDataSource(ref mTableCUVar, ColumnNamesCUVar.ToArray());
			CUContextPopup();
			mFrame.CUDistributionGridVar.Columns[0].Width = 120;
			mFrame.CUDistributionGridVar.Columns[0].Frozen = true;
			mFrame.SumCUGridVar.VFixedColumns = 1;
			for (j = 1;j < mFrame.CUDistributionGridVar.ColumnCount;j++)
			{
				mFrame.CUDistributionGridVar.Columns[j].Width = 70;
			}

			mDocumentController.UpdateActions();

			#endregion
		} //FillCUDistributionGridVar

		/// <summary>
		/// Lays out the fixed cost-centre grid for rows from..to-1 of mCurrentCCDistris. Column 0
		/// holds a label, 1 the average or sum, 2 the activity-unit flag, then one column per
		/// period of the selected costing year. The grid is resized in place rather than rebuilt,
		/// and cell values come from each distribution's QuantitiesFix.
		/// </summary>
		private void FillDistributionGridFix(uint @from, uint to)
		{
               int size;
               int i, j;
               int periodCount;
               uint from2;
               Interval interval;
               CostingYear costingYear;
               string costingYearOid;
               string companyOid;
               PeriodDistributionTypeEnum pType;
               string s, ErrorMessage;
               decimal db, dbs;
               DateTime dt_to, dt_from;
               int yearIndex;

               costingYear = null;
			ErrorMessage = null;
			interval = null;
			s = null;

               companyOid = mDocumentController.GetCurrentCompany().ObjectID;
               
			yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref yearIndex);
			costingYearOid = costingYear.ObjectID;
			pType = mCostingSetup.PeriodDistributionType;
			interval = costingYear.Interval;
			dt_from = interval.GetDateFrom().ToDateTime();
			dt_to = interval.GetDateTo().ToDateTime();
               
			// The window set here also decides, through OutOfRange in the row loop, which row
			// indexes are skipped.
			mGridLoader.SetValues((uint)mCurrentCCDistris.Count, from, to);
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = (!mFrame.ImgRed.Visible);
			mDocumentController.UpdateActions();

               mFrame.DistributionGridFix.Empty();
			mFrame.DistributionGridFix.Enabled = false;
			// Disables the grid and suspends updates while cells are written; re-enabling and
			// EndUpdate follow the loop.
			mFrame.DistributionGridFix.BeginUpdate();
			mFrame.DistributionGridFix.ClearHeaderText();
			mFrame.DistributionGridFix.SetHeaderText(0, mColHeaderStringList.Strings[0]);
			mFrame.DistributionGridFix.SetHeaderText(1, mColHeaderStringList.Strings[1]);
               mFrame.DistributionGridFix.SetHeaderText(2, mColHeaderStringList.Strings[3]);
               if (mFrame.AverageComboBox.SelectedIndex == 0)
                    mFrame.DistributionGridFix.SetHeaderText(1, mColHeaderStringList.Strings[1]);
               else
                    mFrame.DistributionGridFix.SetHeaderText(1, mColHeaderStringList.Strings[2]);

			// Disposes the VDate wrappers right after the periods are computed; only mPeriodsFix
			// keeps the result.
			using (VDate to2 = new VDate(dt_to))
			using (VDate from3 = new VDate(dt_from))
			{
				mPeriodsFix = Period.GetStandardPeriods(from3, to2, pType);
			}
			// Brings the column count to periods + 3. Example: with 12 periods, a grid of 10
			// columns gets 12 + (3 - 10) = 5 appended, and a grid of 17 has 2 removed from the
			// front.
			size = mFrame.DistributionGridFix.GetColumnCount();
			if (size > mPeriodsFix.Count + 3)
			{
				for (i = size - (mPeriodsFix.Count + 3);i > 0;i--)
                    {
                         mFrame.DistributionGridFix.RemoveColumn(0);
                    }
                }

			if (size < mPeriodsFix.Count + 3)
			{
				for (i = mPeriodsFix.Count + (3 - size);i > 0;i--)
                         mFrame.DistributionGridFix.AppendColumn();
			}

               mFrame.DistributionGridFix.VFixedColumns = 1;
			mFrame.SumCCGridFix.VFixedColumns = 1;

			// Writes the period headers after the resize, so every column i+3 exists when its
			// header is set.
			for (i = 0;i < mPeriodsFix.Count;i++)
				mFrame.DistributionGridFix.SetHeaderText(i + 3, mPeriodsFix[i].GetDescription().GetString());
			
               // Grid rows count from 0 for the window: entry from2 lands in grid row from2-from,
               // so with from=100 entry 150 goes to row 50. The first row is written without
               // AppendRow, and the append for the last entry passes true.
               for (from2 = from;from2 < to;from2++)
			{
				s = mMessageText.Strings[2];
				// Reports progress against the last index of the whole distribution list, not
				// against the window.
				ShowProgressBar((int)from2, mCurrentCCDistris.Count - 1, ref s, 3, 7, 0, false);

				if (mGridLoader.OutOfRange(from2))
					continue;
				
                    if (from2 > from)
				{						
					mFrame.DistributionGridFix.AppendRow(from2 == to - 1);
				}

				// The label puts the list index in brackets before the cost-centre code and
				// description, for example "(150) code - description".
				s = "(" + from2.ToString() + ") " + mCurrentCCDistris[(int)from2].CCCode + " - " + mCurrentCCDistris[(int)from2].CCDescription.GetString();
				mFrame.DistributionGridFix.SetCellValue(0, (int)(from2 - from), s);
				mFrame.DistributionGridFix.SetCellValue(2, (int)(from2 - from), mCurrentCCDistris[(int)from2].IsActivityUnit);
				db = 0;
				// Writes only as many quantities as there are both periods and stored values.
				// Period cells past a shorter quantity list are not written for this row.
				periodCount = Math.Min(mPeriodsFix.Count, mCurrentCCDistris[(int)from2].QuantitiesFix.Count);
				for (j = 0;j < periodCount;j++)
				{
					dbs = mCurrentCCDistris[(int)from2].QuantitiesFix[j];
					mFrame.DistributionGridFix.SetCellValue(j + 3, (int)(from2 - from), dbs);
					db += mCurrentCCDistris[(int)from2].QuantitiesFix[j];
				}

                    // A row with no shown quantities gets 0 in column 1, so the average never divides
                    // by zero.
                    if (periodCount > 0)
				{
					if (mFrame.AverageComboBox.SelectedIndex == 0)
					{
						// The average divides by the number of quantities shown, so quantities
						// beyond the last period are left out of both the sum and the count.
						// Example: 12 quantities summing to 1200 give 100.
						dbs = periodCount;
						db = (db / dbs);
						mFrame.DistributionGridFix.SetCellValue(1, (int)(from2 - from), db);
					}
					else
					{
						// With any other selection, column 1 shows the plain sum of the quantities
						// shown.
						mFrame.DistributionGridFix.SetCellValue(1, (int)(from2 - from), db);
					}
				}
				else
				{
					mFrame.DistributionGridFix.SetCellValue(1, (int)(from2 - from), 0);
				}
			}

			mFrame.DistributionGridFix.Enabled = true;
			ContextPopup();
			mFrame.DistributionGridFix.EndUpdate();

			// Sets widths after EndUpdate, once the final column count is in place: 120 for the
			// label, 70 for every other column.
			mFrame.DistributionGridFix.Columns[0].Width = 120;
			for (int i2 = 1;i2 < mFrame.DistributionGridFix.ColumnCount;i2++)
			{
				mFrame.DistributionGridFix.Columns[i2].Width = 70;
			}



		}

	/// <summary>
	/// Mirrors FillDistributionGridFix for the variable grid, using mPeriodsVar for the columns and
	/// QuantitiesVar for the values. Apart from the grid and lists, only the progress arguments
	/// differ.
	/// </summary>
	private void FillDistributionGridVar(uint @from, uint to)
		{
               int size;
               int i, j;
               int periodCount;
               uint from2;
               Interval interval;
               CostingYear costingYear;
               string costingYearOid;
               string companyOid;
               PeriodDistributionTypeEnum pType;
               string s, ErrorMessage;
               decimal db, dbs;
               DateTime dt_to, dt_from;
               int yearIndex;

               costingYear = null;
			ErrorMessage = null;
			interval = null;
			s = null;

               companyOid = mDocumentController.GetCurrentCompany().ObjectID;
               
			yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref yearIndex);
			costingYearOid = costingYear.ObjectID;
			pType = mCostingSetup.PeriodDistributionType;
			interval = costingYear.Interval;
			dt_from = interval.GetDateFrom().ToDateTime();
			dt_to = interval.GetDateTo().ToDateTime();
               
			mGridLoader.SetValues((uint)mCurrentCCDistris.Count, from, to);
			mFrame.ImgRed.Visible = mGridLoader.NotAllData();
			mFrame.ImgGreen.Visible = (!mFrame.ImgRed.Visible);
			mDocumentController.UpdateActions();

               mFrame.DistributionGridVar.Empty();
			mFrame.DistributionGridVar.Enabled = false;
			mFrame.DistributionGridVar.BeginUpdate();
			mFrame.DistributionGridVar.ClearHeaderText();
			mFrame.DistributionGridVar.SetHeaderText(0, mColHeaderStringList.Strings[0]);
			mFrame.DistributionGridVar.SetHeaderText(1, mColHeaderStringList.Strings[1]);
                mFrame.DistributionGridVar.SetHeaderText(2, mColHeaderStringList.Strings[3]);
               
               if (mFrame.AverageComboBox.SelectedIndex == 0)
                    mFrame.DistributionGridVar.SetHeaderText(1, mColHeaderStringList.Strings[1]);
               else
                    mFrame.DistributionGridVar.SetHeaderText(1, mColHeaderStringList.Strings[2]);
			
			using (VDate to2 = new VDate(dt_to))
			using (VDate from3 = new VDate(dt_from))
			{
				mPeriodsVar = Period.GetStandardPeriods(from3, to2, pType);
			}
			// Applies the same resize rule as the fixed grid, bringing the column count to
			// mPeriodsVar.Count + 3.
			size = mFrame.DistributionGridVar.GetColumnCount();
			if (size > mPeriodsVar.Count + 3)
			{
				for (i = size - (mPeriodsVar.Count + 3);i > 0;i--)
                    {
                         mFrame.DistributionGridVar.RemoveColumn(0);
                    }
                }

			if (size < mPeriodsVar.Count + 3)
			{
				for (i = mPeriodsVar.Count + (3 - size);i > 0;i--)
                         mFrame.DistributionGridVar.AppendColumn();
			}

               mFrame.DistributionGridVar.VFixedColumns = 1;
			mFrame.SumCCGridVar.VFixedColumns = 1;

			for (i = 0;i < mPeriodsVar.Count;i++)
				mFrame.DistributionGridVar.SetHeaderText(i + 3, mPeriodsVar[i].GetDescription().GetString());
			
               // Maps rows the same way as the fixed grid: entry from2 goes to grid row
               // from2-from, and only the entries after the first append a row.
               for (from2 = from;from2 < to;from2++)
			{
				s = mMessageText.Strings[2];
				ShowProgressBar((int)from2, mCurrentCCDistris.Count - 1, ref s, 4, 7, 0, false);

				if (mGridLoader.OutOfRange(from2))
					continue;
				
                    if (from2 > from)
				{						
					mFrame.DistributionGridVar.AppendRow(from2 == to - 1);
				}

				s = "(" + from2.ToString() + ") " + mCurrentCCDistris[(int)from2].CCCode + " - " + mCurrentCCDistris[(int)from2].CCDescription.GetString();
				mFrame.DistributionGridVar.SetCellValue(0, (int)(from2 - from), s);
				mFrame.DistributionGridVar.SetCellValue(2, (int)(from2 - from), mCurrentCCDistris[(int)from2].IsActivityUnit);
				db = 0;
				// Only quantities that have a matching period column are shown, and only they
				// count in the average below.
				periodCount = Math.Min(mPeriodsVar.Count, mCurrentCCDistris[(int)from2].QuantitiesVar.Count);
				for (j = 0;j < periodCount;j++)
				{
					dbs = mCurrentCCDistris[(int)from2].QuantitiesVar[j];
					mFrame.DistributionGridVar.SetCellValue(j + 3, (int)(from2 - from), dbs);
					db += mCurrentCCDistris[(int)from2].QuantitiesVar[j];
				}

                    // A row with no variable quantity shown gets 0 in column 1, which also keeps
                    // the average below from dividing by zero.
                    if (periodCount > 0)
				{
					if (mFrame.AverageComboBox.SelectedIndex == 0)
					{
						// The divisor is the number of variable quantities shown.
						dbs = periodCount;
						db = (db / dbs);
						mFrame.DistributionGridVar.SetCellValue(1, (int)(from2 - from), db);
					}
					else
					{
						mFrame.DistributionGridVar.SetCellValue(1, (int)(from2 - from), db);
					}
				}
				else
				{
					mFrame.DistributionGridVar.SetCellValue(1, (int)(from2 - from), 0);
				}
			}

			mFrame.DistributionGridVar.Enabled = true;
			ContextPopup();
			mFrame.DistributionGridVar.EndUpdate();

			mFrame.DistributionGridVar.Columns[0].Width = 120;
			for (int i2 = 1;i2 < mFrame.DistributionGridVar.ColumnCount;i2++)
			{
				mFrame.DistributionGridVar.Columns[i2].Width = 70;
			}

		}

		#endregion

		/// <summary>
		/// Builds a distribution key from the current selections and stores it on mShadowBo. The
		/// key takes the costing quantity's object id, the selected costing year and the area type,
		/// plus season-curve and plan-variant oids that fall back to empty strings.
		/// </summary>
		private void MakeNewDistributionKey()
		{
			BasicCostingWrapper.DistributionKey dk = null;
			string planVariantOid, seasonCurveOid;
			CostingYear costingYear = null;
			int planVariantIndex;

			planVariantOid = null;
			seasonCurveOid = null;

			dk = new BasicCostingWrapper.DistributionKey();

			dk.OidCostingQuantity = mShadowBo.ObjectID;
			int yearIndex = mFrame.CostingYearComboBox.SelectedIndex;
			costingYear = mCostingYears.GetObject(ref yearIndex);
			dk.OidCostingYear = costingYear.ObjectID;
			dk.AreaType = mAreaTypes.GetEnum(mFrame.AreaTypeComboBox.SelectedIndex);

               seasonCurveOid = null;

               // BPD combo entry 0 means no season curve. The other entries map to
               // mBudgetPeriodsDistributors.Keys shifted down by one; for example, index 3 takes
               // Keys[2].
               if (mFrame.BPDComboBox.SelectedIndex > 0)
				seasonCurveOid = mBudgetPeriodsDistributors.Keys[mFrame.BPDComboBox.SelectedIndex - 1];
			else
				seasonCurveOid = "";

			planVariantOid = "";

			// A plan variant is only taken for the plan area; for any other area type
			// the plan variant stays an empty string.
			if (mAreaTypes.GetEnum(mFrame.AreaTypeComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan &&
				mFrame.VComboBoxPlanVariantsDK.SelectedIndex >= 0)
			{
				planVariantIndex = mFrame.VComboBoxPlanVariantsDK.SelectedIndex;
				planVariantOid = mPlanVariants.GetObject(ref planVariantIndex).ObjectID;
			}
			dk.OidPlanVariant = planVariantOid;
			dk.OidSeasonCurve = seasonCurveOid;

			// Stores a new DistributionKey built from dk on mShadowBo rather than dk itself.
			mShadowBo.DistributionKey = new BasicCostingWrapper.DistributionKey(dk);
          }

		/// <summary>
		/// Writes the edited row iRow of the main cost-centre grid back into
		/// mCurrentCCDistris[iRow]. Each period cell from column 3 on becomes Quantities[j], and
		/// the list grows by Add where it is shorter than the number of period columns. The method
		/// then refreshes column 1 and the activity-unit flag and enables saving. Rows at or beyond
		/// the list's count are ignored.
		/// </summary>
		private void UpdateDistribution(int iRow, int iCol)
		{
			int j;
			decimal sum = 0;

			j = 0;
			if (iRow >= mCurrentCCDistris.Count)
				return;

			int colnum = mFrame.DistributionGrid.GetColumnCount();
			// j counts period columns from 0, so grid column i maps to Quantities[i-3].
			for (int i = 3;i < colnum;i++)
			{
				decimal iValue, iValueOld;

				sum = sum + mFrame.DistributionGrid.GetCellValueAsFixed(i, iRow).ToDecimal();
				if (mCurrentCCDistris[iRow].Quantities.Count > j)
				{
					iValueOld = mFrame.DistributionGrid.GetCellValueAsFixed(i, iRow).ToDecimal();
					mCurrentCCDistris[iRow].Quantities[j] = iValueOld;
				}
				else
				{
					iValue = mFrame.DistributionGrid.GetCellValueAsFixed(i, iRow).ToDecimal();
					mCurrentCCDistris[iRow].Quantities.Add(iValue);
				}
				j++;
			}
			// The average divides by the number of period columns, not by the stored quantity
			// count. Example: 15 columns give 12 periods, so a sum of 1200 shows 100.
			if (mFrame.AverageComboBox.SelectedIndex == 0)
			{
				decimal av, l;
				int prdCount = (colnum - 3);
				l = prdCount;
				av = sum / l;
				mFrame.DistributionGrid.SetCellValue(1, iRow, av);
			}
			else
			{
				mFrame.DistributionGrid.SetCellValue(1, iRow, sum);
			}
               // Reads the activity-unit flag back from column 2 on every edit, so the
               // distribution stays in step with the checkbox.
               mCurrentCCDistris[iRow].IsActivityUnit = mFrame.DistributionGrid.GetCellValueAsBool(2, iRow);
               EnableSave();
		} //UpdateDistribution

	}
}
