/*
 * Shows the per-cost-centre sums of the controller's current cost allocation session in a
 * read-only grid. GetCallback supplies the rows and also shows or hides the fixed/variable split
 * columns, depending on whether direct costing is on for the company's current costing year.
 * FillData then writes one sum object into grid columns 0 to 16 of row mPos. FillData,
 * GetCallback, GridGetFormat and the frame's column order all share the same column indices, so
 * they must stay in step. Finished either selects a requested cost centre or asks the controller
 * to refresh its entries.
 */
using System;
using System.Data;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VCostingHelper;
using VarCom10;

namespace VCostingAllocationSession
{
	public class CostingAllocationSessionCCSumListState : NewCallbackListState<CostAllocationCostCentreSum, CostAllocationCostCentreSumCallback, EmptyData>
	{
		public static string STATE_ID = "CostingAllocationSessionCCSumListState";

		private TVCostingAllocationSessionCCSumListFrame mFrame;
		private CostingAllocationSessionController mController;
		/// <summary>
		/// Label list for cost centre types; FillData uses it to turn CCBType into the text shown
		/// in column 1.
		/// </summary>
		private CCBTypeStringList mCCBTypeStringList;

		public CostingAllocationSessionCCSumListState(TVCostingAllocationSessionCCSumListFrame frame, CostingAllocationSessionController controller)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mCCBTypeStringList = new CCBTypeStringList();
			GetTranslator().Register(mCCBTypeStringList, "ccbtypestringlist");
		}

		#region Overrides

		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}

		public override void FillData()
		{
			if (!IsValid())
				return;

			CostAllocationCostCentreSum costAllocationCostCentreSum = null;

			decimal dec;
			string costCentreOID = null;
			CostCentreBase costCentreBase;

			// Every cell write for the row happens inside this Guard scope on the document
			// controller, which is disposed when the block ends, even on an exception.
			using (Guard guard = new Guard(mDocumentController))
			{
				costAllocationCostCentreSum = GetSelected();

				costCentreOID = costAllocationCostCentreSum.OidCostCentre;
				// A null or empty cost centre id leaves the text columns 0, 1 and 3 blank; the
				// amount columns are written either way.
				if (!(String.IsNullOrEmpty(costCentreOID)))
				{
					costCentreBase = CostCentreBase.GetCostCentreBase(costCentreOID);
					// Column 0 holds code and description joined by a space, e.g. code 4711 with
					// description Workshop gives "4711 Workshop"; Finished searches this text.
					mFrame.Grid.SetCellValue(0, mPos, costCentreBase.Code + " " + costCentreBase.Description.GetString());
					mFrame.Grid.SetCellValue(1, mPos, mCCBTypeStringList.GetString(costCentreBase.CCBType));
				}
				else
				{
					mFrame.Grid.SetCellValue(0, mPos, "");
					mFrame.Grid.SetCellValue(1, mPos, "");
					// FillData never puts a value into column 3; it is only blanked here.
					mFrame.Grid.SetCellValue(3, mPos, "");
				}

				dec = costAllocationCostCentreSum.AllocatedAmount;
				mFrame.Grid.SetCellValue(4, mPos, dec);

				dec = costAllocationCostCentreSum.AllocatedAmountFix;
				mFrame.Grid.SetCellValue(5, mPos, dec);

				dec = costAllocationCostCentreSum.AllocatedAmountVar;
				mFrame.Grid.SetCellValue(6, mPos, dec);

				dec = costAllocationCostCentreSum.ReceivedAmount;
				mFrame.Grid.SetCellValue(7, mPos, dec);

				dec = costAllocationCostCentreSum.ReceivedAmountFix;
				mFrame.Grid.SetCellValue(8, mPos, dec);

				dec = costAllocationCostCentreSum.ReceivedAmountVar;
				mFrame.Grid.SetCellValue(9, mPos, dec);

				dec = costAllocationCostCentreSum.CostCentreTotalCosts;
				mFrame.Grid.SetCellValue(10, mPos, dec);

				dec = costAllocationCostCentreSum.CostCentreTotalCostsFix;
				mFrame.Grid.SetCellValue(11, mPos, dec);

				dec = costAllocationCostCentreSum.CostCentreTotalCostsVar;
				mFrame.Grid.SetCellValue(12, mPos, dec);

				// Rates go to columns 13 to 15, which GridGetFormat shows with nine decimals
				// instead of two.
				dec = costAllocationCostCentreSum.AllocationRate;
				mFrame.Grid.SetCellValue(13, mPos, dec);

				dec = costAllocationCostCentreSum.AllocationRateFix;
				mFrame.Grid.SetCellValue(14, mPos, dec);

				dec = costAllocationCostCentreSum.AllocationRateVar;
				mFrame.Grid.SetCellValue(15, mPos, dec);

				mFrame.Grid.SetCellValue(2, mPos, costAllocationCostCentreSum.QuantityCode);

				dec = costAllocationCostCentreSum.QuantitySum;
				mFrame.Grid.SetCellValue(16, mPos, dec);
			}
		}

		public override void RetrieveData()
		{
			if (!IsValid())
				return;

			if (!mChanged)
				return;
		}

		public override string GetId()
		{
            return STATE_ID;
		}

		public override void UpdateActions()
		{
		}

		public override CostAllocationCostCentreSumCallback GetCallback()
		{
			CostAllocationSession costAllocationSession;

			string companyOID = mController.GetCurrentCompany().ObjectID;
			CostingYear costingYear = CostingYear.GetCurrentCostingYear(companyOID);
			// Without direct costing, the fixed and variable columns of each amount group (5-6,
			// 8-9, 11-12, 14-15) are hidden, leaving only the totals; they are shown again when it
			// is enabled. This runs on every call, before the session check.
			if (!CostingHelper.IsDirectCostingEnabled(companyOID, costingYear.ObjectID))
			{
				mFrame.Grid.HideColumn(5);
				mFrame.Grid.HideColumn(6);

				mFrame.Grid.HideColumn(8);
				mFrame.Grid.HideColumn(9);

				mFrame.Grid.HideColumn(11);
				mFrame.Grid.HideColumn(12);

				mFrame.Grid.HideColumn(14);
				mFrame.Grid.HideColumn(15);
			}
			else
			{
				mFrame.Grid.UnHideColumn(5);
				mFrame.Grid.UnHideColumn(6);

				mFrame.Grid.UnHideColumn(8);
				mFrame.Grid.UnHideColumn(9);

				mFrame.Grid.UnHideColumn(11);
				mFrame.Grid.UnHideColumn(12);

				mFrame.Grid.UnHideColumn(14);
				mFrame.Grid.UnHideColumn(15);
			}

			costAllocationSession = mController.GetCASession();
			// Null, meaning no rows, is returned when the controller has no session or the session
			// reports IsNew.
			if (costAllocationSession == null || costAllocationSession.IsNew())
				return null;
			else
				return costAllocationSession.GetCostAllocationCostCentreSums();
		}

		public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			// Columns not listed here (0 to 3) keep whatever format the caller passed in.
			switch (col)
			{
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 16:
					Format = VFormatType.NUMBER;
					DecimalPlaces = 2;
					break;
				case 13:
				case 14:
				case 15:
					Format = VFormatType.NUMBER;
					DecimalPlaces = 9;
					break;
			}
		}

		/// <summary>
		/// Checks if the cell is read-only
		/// </summary>
		public override bool GridIsCellEditable(int col, int row)
		{
			// Every cell is read-only, matching the grid and columns set ReadOnly in the frame.
			bool editable = false;

			return editable;
		}


		public override bool IsCompanySelectable()
		{
			return false;
		}

		public override void Finished()
		{
			int i;
			string tempStr;

			base.Finished();
			// In remote-control mode the first row whose column 0 text contains
			// mController.mCostCentre is selected. The flag is then cleared, so later loads fall
			// back to UpdateEntries.
			if (mController.mIsRemoteControl)
			{
				for (i = 0; i < mGrid.RowCount; i++)
				{
					int len = mController.mCostCentre.Length;

					tempStr = mGrid.GetCellValueAsString(0, i);
					if (tempStr.Contains(mController.mCostCentre))
					{
						mGrid.SelectRow(i);
						break;
					}
				}
				mController.mIsRemoteControl = false;
			}
			else
				mController.UpdateEntries();
		}

		#endregion Overrides
		public CostAllocationCostCentreSum GetCCSum()
		{
			CostAllocationCostCentreSum ret;
			// Returns null for a missing or empty list instead of calling GetSelected.
			if (mBos != null && mBos.Count > 0)
			{
				ret = GetSelected();
			}
			else
			{
				ret = null;
			}
			return ret;
		}
		public VStateGrid GetGrid()
		{
			return mGrid;
		}

	}
}
