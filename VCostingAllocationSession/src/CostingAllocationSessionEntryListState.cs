/*
 * Shows the cost allocation entries of the controller's current cost-centre sum in a read-only
 * grid. GetCallback chooses the entry source and shows or hides the fix and variable amount
 * columns. PollData pops entries from that callback in batches, filters them with Plausi against
 * the controller's from/to cost-centre bounds, copies each accepted one into mBos and fills its
 * row through FillData by briefly moving mPos. FillData resolves cost type and cost centres
 * through lookup methods and writes columns 0 to 10.
 */
using System;
using System.Collections.Generic;
using VarCom10;
using BaseWrapper;
using BasicCostingWrapper;
using VCostingHelper;
using CostingStringLists;

namespace VCostingAllocationSession
{
	public partial class CostingAllocationSessionEntryListState : VarCom10.NewCallbackListState<BasicCostingWrapper.CostAllocationEntry, BasicCostingWrapper.CostAllocationEntryCallback, VarCom10.EmptyData>
	{
		public static string STATE_ID = "CostingAllocationSessionEntryListState";
		private SortedList<string, string> mCCCodes;
		private SortedList<string, string> mCTCodes;
		private SortedList<string, string> mCUCodes;
		private TVCostingAllocationSessionEntryListFrame mFrame;
		private CostingAllocationSessionController mController;
		private CCBTypeStringList mCCBTypeStringList;
		private TTntStringList mType;
		private SortedList<string, TinyCostCentre> mCCMapTiny;
		private SortedList<string, CostCentreBase> mCCMap;
		private SortedList<string, CostTypeBaseShort> mCTMap;
		private TTntStringList mTexts;
		private CostAllocationTypeStringList mCostAllocTypes;
		
		/// <summary>
		/// The frame is detached first, then the lookup lists are disposed; base cleanup sits in
		/// finally so it still runs if one of these disposals throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]protected override void  Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					mFrame.SetState(null);
					
					if (mCCMap is IDisposable)
						((IDisposable) mCCMap).Dispose();
					
					if (mCTMap is IDisposable)
						((IDisposable) mCTMap).Dispose();
					
					if (mTexts is IDisposable)
						((IDisposable) mTexts).Dispose();
					
					if (mType is IDisposable)
						((IDisposable) mType).Dispose();
					
					if (mCostAllocTypes != null)
						((IDisposable) mCostAllocTypes).Dispose();
					
					if (mCCBTypeStringList != null)
						((IDisposable) mCCBTypeStringList).Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		public override TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}
		
		public override void  FillData()
		{
			if (!IsValid())
				return ;
			
			using (VarCom10.Guard resourceGuard = new VarCom10.Guard(mDocumentController))
			{
				// The row written is mPos; PollData points mPos at the newly added entry before
				// calling this.
				CostAllocationEntry b = GetSelected();
				string xoid = b.OidCostType;
				if (!String.IsNullOrEmpty(xoid))
				{
					CostTypeBaseShort ct = GetCT(xoid);
					mFrame.Grid.SetCellValue(0, mPos, ct.Account.Code);
					mFrame.Grid.SetCellValue(1, mPos, ct.Description.GetString());
				}
				String aoid = b.OidCostCentreFrom;
				if (!String.IsNullOrEmpty(aoid))
				{
					TinyCostCentre cc = GetCCTiny(aoid);
					mFrame.Grid.SetCellValue(2, mPos, cc.Code + " " + cc.Description);
				}
				String toid = b.OidCostCentreTo;
				if (!String.IsNullOrEmpty(toid))
				{
					CostCentreBase cc = GetCC(toid);
					mFrame.Grid.SetCellValue(3, mPos, cc.Code + " " + cc.Description.GetString());
					// Column 8 gets a fixed text for completely fixed target centres. For direct
					// centres it gets the allocation type whose secondary cost type equals the
					// entry's cost type. The checks are not exclusive, so if xoid matched both
					// slot 1 and slot 3, slot 3's text would be the one left in the cell.
					if (cc.Identifier.IsCompletelyFix)
						mFrame.Grid.SetCellValue(8, mPos, mTexts.Strings[0]);
					else if (cc.CCBType == CCBTypeEnum.Direct)
					{
						if (xoid == cc.OidSecondaryCostType)
							mFrame.Grid.SetCellValue(8, mPos, mCostAllocTypes.GetString(cc.CostAllocationType1));
						if (xoid == cc.OidSecondaryCostType2)
							mFrame.Grid.SetCellValue(8, mPos, mCostAllocTypes.GetString(cc.CostAllocationType2));
						if (xoid == cc.OidSecondaryCostType3)
							mFrame.Grid.SetCellValue(8, mPos, mCostAllocTypes.GetString(cc.CostAllocationType3));
						if (xoid == cc.OidSecondaryCostType4)
							mFrame.Grid.SetCellValue(8, mPos, mCostAllocTypes.GetString(cc.CostAllocationType4));
						if (xoid == cc.OidSecondaryCostType5)
							mFrame.Grid.SetCellValue(8, mPos, mCostAllocTypes.GetString(cc.CostAllocationType5));
					}
				}
				// Column 7 takes text index 0 for debit entries and index 1 for all others.
				if (b.IsDebit)
					mFrame.Grid.SetCellValue(7, mPos, mType.Strings[0]);
				else
					mFrame.Grid.SetCellValue(7, mPos, mType.Strings[1]);
				
				// Columns 4, 5, 6 and 9 receive decimals that GridGetFormat shows as numbers with
				// two places; column 10 gets the quantity code.
				decimal amount = b.Amount;
				mFrame.Grid.SetCellValue(4, mPos, amount);
				decimal amountFix = b.AmountFix;
				mFrame.Grid.SetCellValue(5, mPos, amountFix);
				decimal amountVar = b.AmountVar;
				mFrame.Grid.SetCellValue(6, mPos, amountVar);
				mFrame.Grid.SetCellValue(10, mPos, b.QuantityCode);
				decimal amountQS = b.QuantitySubset;
				mFrame.Grid.SetCellValue(9, mPos, amountQS);
			}
		}
		
		public override void  RetrieveData()
		{
			if (!IsValid())
				return ;
		}
		
		public override String GetId()
		{
			return STATE_ID;
		}
		
		public override void  UpdateActions()
		{
		}
		
		public override BasicCostingWrapper.CostAllocationEntryCallback GetCallback()
		{
			CostAllocationCostCentreSum ccSum = null;
			String co = null;
			CostAllocationEntryCallback cl;
			BasicCostingWrapper.CostingYear costingYear = null;
			co = mController.GetCurrentCompany().ObjectID;
			costingYear = CostingYear.GetCurrentCostingYear(co);
			// Columns 5 and 6 hold fix and variable amounts and are shown only when direct costing
			// is enabled for the company's current costing year.
			if (VCostingHelper.CostingHelper.IsDirectCostingEnabled(co, costingYear.ObjectID))
			{
				mFrame.Grid.UnHideColumn(5);
				mFrame.Grid.UnHideColumn(6);
			}
			else
			{
				mFrame.Grid.HideColumn(5);
				mFrame.Grid.HideColumn(6);
			}
			ccSum = mController.GetCCSum();
			// A missing sum, or one that reports IsNew, yields no callback, and PollData then only
			// updates actions.
			if (ccSum == null || ccSum.IsNew())
				cl = null;
			else
				cl = ccSum.GetCostAllocationEntries();
			return cl;
		}
		
		/// <summary>
		/// Columns not listed keep whatever format the caller passed in.
		/// </summary>
		public override void  GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			switch (col)
			{
				
				case 4: 
				case 5: 
				case 6: 
				case 9: 
					Format = VFormatType.NUMBER;
					DecimalPlaces = 2;
					break;
				
			}
		}
		
		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}
		
		public override bool IsCompanySelectable()
		{
			return false;
		}
		
		public override void  Finished()
		{
			base.Finished();
		}
		
		public override void  PollData(int length)
		{
			if (mCallback != null)
			{
				this.InitProgressBar(false);
				string msg = "  loading...";
				// Each iteration pops at most one entry, so length is an upper bound on rows added
				// per poll.
				for (int i = 0; i < length; i++)
				{
					this.ShowProgressBar(i, length, ref msg, 1, 1, 0, false);
					
					try
					{
						// PopFront signals an empty queue with InternalException; that iteration
						// is skipped and the loop goes on.
						CostAllocationEntry bo = this.PopFront((CostAllocationEntryCallback) mCallback);
						
						// plausibility
						if (Plausi(bo))
						{
							// count > 0
							if (mBos.Count > 0)
							{
								// The first accepted entry fills the grid's existing row and each
								// later one appends a row. The flag is true only on the batch's
								// last iteration.
								bool b = (i == length - 1);
								mGrid.AppendRow(b);
							}
							CostAllocationEntry[] x = new CostAllocationEntry[1];
							x[0] = bo;
							mBos.Add((CostAllocationEntry) Activator.CreateInstance(typeof(BasicCostingWrapper.CostAllocationEntry), x));
							
							// mPos is restored afterwards so loading does not move the current
							// selection.
							int old = mPos;
							mPos = mBos.Count - 1;
							FillData();
							mPos = old;
						}
					}
					catch (InternalException)
					{
						// no more data currently in the queue
					}
				}
				this.HideProgressBar();
				// The finish handler runs only once the callback is finished and has no queued
				// data left.
				if (((CostAllocationEntryCallback) mCallback).IsFinished() && !((CostAllocationEntryCallback) mCallback).HasData())
				{
					CallbackFinishedAndNoDataLeft();
				}
			}
			mDocumentController.UpdateActions();
		}
		
		/// <summary>
		/// Only the first matching filter applies, and the From filters take precedence over the To
		/// filters. One bound means a substring test on the extracted code. Two bounds mean an
		/// inclusive ordinal range, so with bounds "10" and "20" the code "100" passes and "3"
		/// fails. With no bounds set every entry passes, and a second bound without a first is
		/// ignored.
		/// </summary>
		public bool Plausi(CostAllocationEntry bo)
		{
			bool result = true;
			string sFromCode, sToCode;
			string sCode;
			
			sFromCode = null;
			sToCode = null;
			sCode = null;
			
			result = true;
			if (!String.IsNullOrEmpty(mController.FromCC) && String.IsNullOrEmpty(mController.FromCC2))
			{
				sCode = this.ExtractCode(GetCCCode(bo.OidCostCentreFrom));
				result = sCode.Contains(mController.FromCC);
			}
			else if (!String.IsNullOrEmpty(mController.FromCC) && !String.IsNullOrEmpty(mController.FromCC2))
			{
				sFromCode = this.ExtractCode(GetCCCode(bo.OidCostCentreFrom));
				result = (String.CompareOrdinal(sFromCode, mController.FromCC) >= 0) && (String.CompareOrdinal(sFromCode, mController.FromCC2) <= 0);
			}
			else if (!String.IsNullOrEmpty(mController.ToCC) && String.IsNullOrEmpty(mController.ToCC2))
			{
				sCode = this.ExtractCode(GetCCCode(bo.OidCostCentreTo));
				result = sCode.Contains(mController.ToCC);
			}
			else if (!String.IsNullOrEmpty(mController.ToCC) && !String.IsNullOrEmpty(mController.ToCC2))
			{
				sToCode = this.ExtractCode(GetCCCode(bo.OidCostCentreTo));
				result = (String.CompareOrdinal(sToCode, mController.ToCC) >= 0) && (String.CompareOrdinal(sToCode, mController.ToCC2) <= 0);
			}
			
			return result;
		}
		
		
		public VStateGrid GetGrid()
		{
			return mFrame.Grid;
		}
		
		/// <summary>
		/// Returns the text before the first hyphen, for example "4711-X" gives "4711". With no
		/// hyphen, or a hyphen at position 0, it gives an empty string, which fails any non-empty
		/// substring filter in Plausi.
		/// </summary>
		string ExtractCode(string s)
		{
			string sResult;
			int pos = s.IndexOf("-");
			if (pos < 1)
			{
				sResult = "";
			}
			else
			{
				sResult = s.Substring(0, (pos) - (0));
			}
			
			return sResult;
		}
	}
}
