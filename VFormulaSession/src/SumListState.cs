/*
 * Lists the sums of the session in a read-only grid and filters them by eight code fields taken
 * from the frame. FilterClick copies the edit panel texts into the session controller and reloads
 * through Initialize. PollData pops each incoming sum from the callback and keeps it only when
 * Plausi accepts it against those controller values. When loading is finished, the first row, or
 * in remote control mode the row matching the controller's OidSum, is selected and passed to the
 * controller as the selected sum list.
 */
using System;
using System.Drawing;

using BasicCostingWrapper;
using BaseWrapper;
using CostingStringLists;
using FrameworkStringLists;
using FrameworkWrapper;
using VarCom10;
using VCostingHelper;

namespace VFormulaSession
{
  public partial class SumListState : NewCallbackListState<FormulaSessionSum, FormulaSessionSumCallback, EmptyData>
  {
    public static String STATE_ID = "SumListState";

		private TVSumListFrame mFrame;
		private SessionController mController;
		private String mOldOidResultList;
		private QuantityUnitStringList mQuantityUnitList;
	  /// <summary>
	  /// Sorted code lookups, one per code kind, keyed and valued by strings.
	  /// </summary>
	  private readonly System.Collections.Generic.SortedList<String, String> mCCCodes;
	  private readonly System.Collections.Generic.SortedList<String, String> mCTCodes;
	  private readonly System.Collections.Generic.SortedList<String, String> mCUCodes;

	  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	  protected override void Dispose(bool A_0)
	  {
		  if (A_0)
		  {
		    try
		    {
			    this.ReleaseResources();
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

    /// <summary>
    /// Detaches the frame from this state and disposes the quantity unit list only if it exists.
    /// </summary>
    private void ReleaseResources()
		{
				this.mFrame.SetState(null);
				this.IsWritingTranslation();
			  IDisposable quantityUnitList = this.mQuantityUnitList;
			  if (quantityUnitList != null)
			  {
				  quantityUnitList.Dispose();
			  }
		}

		public override TVTranslator GetTranslator()
		{
			return this.mFrame.ListTranslator;
		}

		/// <summary>
		/// Each of the eight filter edit panels gets the controller's current company before
		/// loading, so code entry works against that company.
		/// </summary>
		public override void Initialize()
		{
				this.mFrame.SetState(this);
				this.mGrid.SetState(this);
				this.mFrame.FromCUEditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.FromCCEditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.FromCU2EditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.FromCC2EditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.ToCUEditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.ToCCEditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.ToCU2EditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.ToCC2EditPanel.Company = this.mController.GetCurrentCompany();
				this.mFrame.FilterPageControl.Visible = true;
				this.FillHeadData();
				base.Load();
				this.mDocumentController.UpdateActions();
		}

		/// <summary>
		/// After the base finish, the first row is selected and reported to the controller whenever
		/// rows exist.
		/// </summary>
		public override void Finished()
		{
				base.Finished();
        if (this.HasData())
				{
						this.mGrid.ClearSelection();
						this.mGrid.Rows[0].Selected = true;
						this.mController.SetSelectedSumList(base.GetSelected());
				}
				// In remote control mode the row whose ObjectID equals the controller's OidSum
				// replaces that choice; if no row matches, the first row stays selected. Clearing
				// IsRemoteControl afterwards makes this jump happen only once.
				if (this.mController.IsRemoteControl)
				{
			    for (int i = 0; i < base.mBos.Count; i++)
			    {
				    if (base.mBos[i].ObjectID.CompareTo(this.mController.OidSum) == 0)
				    {
					    this.mGrid.SelectRow(i);
					    break;
				    }
			    }
					this.mController.SetSelectedSumList(base.GetSelected());
					this.mController.IsRemoteControl = false;
				}
		}

		public override void RetrieveData()
		{
				if (base.IsValid())
				{
						var cId = this.mChanged;
				}
		}

		public override String GetId()
		{
			return SumListState.STATE_ID;
		}

		public override void UpdateActions()
		{
				this.mFrame.NewAction.Enabled = this.IsCreateable();
				this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
				this.mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE);
		}

		/// <summary>
		/// Pulls up to length items from the callback, one per loop step, and updates the progress
		/// bar as it goes. Items that Plausi rejects are dropped without adding a grid row.
		/// </summary>
		public override void PollData(Int32 length)
		{
				FormulaSessionSum bo = null;
				FormulaSessionSum[] arguments = null;
        if (this.mCallback != null)
          {
          this.InitProgressBar(false);
          String job = "  loading...";
          for (Int32 i = 0; i < length; i++)
					{
							this.ShowProgressBar(i, length, ref job, 1, 1, 0, false);
									try
									{
										bo = this.PopFront(this.mCallback);
										if (this.Plausi(bo)) {
											// A new grid row is appended only when the list
											// already holds items, so the first accepted item
											// fills the grid's existing row. The flag passed is
											// true only on the last step.
											if (base.mBos.Count > 0)
											{
												Int32 temp18;
												if (i == (length - 1))
												{
													temp18 = 1;
												}
												else
												{
													temp18 = 0;
												}
												this.mGrid.AppendRow(temp18 != 0);
											}

											arguments = new FormulaSessionSum[1];
											arguments[0] = bo;
											// The list stores a new FormulaSessionSum built
											// through its constructor from the popped object, not
											// the popped object itself.
											base.mBos.Add((FormulaSessionSum) Activator.CreateInstance(typeof(FormulaSessionSum), (Object[]) arguments));
											// FillData writes at mPos, so mPos points to the new
											// last item while the row is filled and is then
											// restored, keeping the user's position.
											Int32 oldPos = base.mPos;
											base.mPos = base.mBos.Count - 1;
											this.FillData();
											base.mPos = oldPos;
										}
			    }
									catch (InternalException)
									{
									}
					}
						this.HideProgressBar();
										// The callback is asked whether it is finished and has no
										// data left; only then is CallbackFinishedAndNoDataLeft
										// called.
										if (this.mCallback.IsFinished() && !this.mCallback.HasData())
										{
											this.CallbackFinishedAndNoDataLeft();
										}
					}
			this.mDocumentController.UpdateActions();
		}

		/// <summary>
		/// True only when the list exists and holds at least one item; null and empty both give
		/// false.
		/// </summary>
		public Boolean HasData()
		{
			Boolean returnbool;
			Boolean temp21;
			if (((this.mBos != null)))
				{
				if (this.mBos.Count != 0)
							{
					Int32 temp17;
							if (this.mBos.Count > 0)
					{
						temp17 = 1;
							}
							else
							{
						temp17 = 0;
							}
					temp21 = temp17 != 0;
								}
								else
								{
					temp21 = false;
								}
				}
				else
				{
				temp21 = false;
			}
			returnbool = temp21;
			return returnbool;
		}

		public VStateGrid GetGrid()
		{
			return this.mGrid;
		}

		public override Boolean IsCompanySelectable()
		{
			return true;
		}

		/// <summary>
		/// Columns 6–9 are the amount columns: two decimals with zeros shown. All other columns get
		/// null.
		/// </summary>
		public override VCellFormatter GridGetCellFormatter(Int32 col, Int32 row)
		{
			VCellFormatter returnVCellFormatter;
			VFixedCellFormatter vFixedCellFormatter = null;
			VBoolCellFormatter vBoolCellFormatter = null;
			VCellFormatter vCellFormatter = null;
			vFixedCellFormatter = new VFixedCellFormatter();
			vBoolCellFormatter = new VBoolCellFormatter();
			vCellFormatter = new VCellFormatter();
			switch (col)
			{
				case 6:
				case 7:
				case 8:
				case 9:
					vFixedCellFormatter.SetShowZero(true);
					vFixedCellFormatter.SetDecimalPlaces(2);
					returnVCellFormatter = vFixedCellFormatter;
					break;
				default:
					returnVCellFormatter = null;
					break;
			}
			return returnVCellFormatter;
		}

		public override Boolean GridIsCellEditable(Int32 col, Int32 row)
		{
			return false;
		}

		public void Click()
		{
				if (base.IsValid())
				{
						this.mController.SetSelectedSumList(base.GetSelected());
				}
		}

		/// <summary>
		/// Returns the text before the first hyphen: "4711-Press" gives "4711". With no hyphen, or
		/// one at index 0, the result is an empty string.
		/// </summary>
		public String ExtractCode(String s)
		{
			String returnString;
      String oop = s;
			Int32 index = oop.IndexOf("-");
			if (index < 1)
			{
				returnString = "";
			}
			else
			{
				returnString = oop.Substring(0, index);
			}
			return returnString;
		}

		/// <summary>
		/// A row passes only when it passes every active filter: with ToCC and FromCU both set, a
		/// row failing ToCC is dropped even when it passes FromCU. With no filter set every row passes.
		/// </summary>
		public Boolean Plausi(FormulaSessionSum bo)
		{
			Boolean returnBoolean;
			Boolean temp32;
			String ccOid;
			Int32 reihe;
			Int32 fromCCInRange;
			Int32 fromCUInRange;
			String maxi;
			String toCompare;
			String toCompare2;
			String toCompare3;
			String toCompare4;
			ccOid = null;
			maxi = null;
			toCompare = null;
			toCompare2 = null;
			toCompare3 = null;
			toCompare4 = null;
			temp32 = false;
			returnBoolean = true;
			// With only the first field set, the code just has to contain it: ToCC "47" accepts
			// code "4711". Every check below combines into the result with &=.
			if ((!String.IsNullOrEmpty(this.mController.ToCC) && String.IsNullOrEmpty(this.mController.ToCC2)))
			{
				ccOid = this.ExtractCode(this.GetCCCode(bo.OidCostCentreDiff));
				returnBoolean &= ccOid.Contains(this.mController.ToCC);
			}
			if ((!(String.IsNullOrEmpty(this.mController.ToCC)) && !(String.IsNullOrEmpty(this.mController.ToCC2))))
			{
				maxi = this.ExtractCode(this.GetCCCode(bo.OidCostCentreDiff));
				if (((String.CompareOrdinal(maxi, this.mController.ToCC) >= 0 && String.CompareOrdinal(maxi, this.mController.ToCC2) <= 0)))
				{
					temp32 = true;
				}
				else
				{
					temp32 = false;
				}
				returnBoolean &= temp32;
			}
			// The same two cases repeat for the unit code of the Diff object, and below for the
			// centre and unit codes of the On object.
			if ((!String.IsNullOrEmpty(this.mController.ToCU) && String.IsNullOrEmpty(this.mController.ToCU2)))
			{
				toCompare = this.ExtractCode(this.GetCUCode(bo.OidCostUnitDiff));
				returnBoolean &= toCompare.Contains(this.mController.ToCU);
			}
			if ((!String.IsNullOrEmpty(this.mController.ToCU) && !String.IsNullOrEmpty(this.mController.ToCU2)))
			{
				toCompare2 = this.ExtractCode(this.GetCUCode(bo.OidCostUnitDiff));
				if ((String.CompareOrdinal(toCompare2, this.mController.ToCU) >= 0 && String.CompareOrdinal(toCompare2, this.mController.ToCU2) <= 0))
				{
					reihe = 1;
				}
				else
				{
					reihe = 0;
				}
				returnBoolean &= reihe != 0;
			}
			if ((!(String.IsNullOrEmpty(this.mController.FromCC))) && (String.IsNullOrEmpty(this.mController.FromCC2)))
			{
				toCompare3 = ExtractCode(this.GetCCCode(bo.OidCostCentreOn));
				returnBoolean &= toCompare3.Contains(this.mController.FromCC);
			}
			if (!String.IsNullOrEmpty(this.mController.FromCC) && !String.IsNullOrEmpty(this.mController.FromCC2))
			{
				toCompare4 = ExtractCode(this.GetCCCode(bo.OidCostCentreOn));
				if ((String.CompareOrdinal(toCompare4, this.mController.FromCC) >= 0 && String.CompareOrdinal(toCompare4, this.mController.FromCC2) <= 0))
				{
					fromCCInRange = 1;
				}
				else
				{
					fromCCInRange = 0;
				}
				returnBoolean &= fromCCInRange != 0;
			}
			if (!String.IsNullOrEmpty(this.mController.FromCU) && String.IsNullOrEmpty(this.mController.FromCU2)) {

				maxi = ExtractCode(this.GetCUCode(bo.OidCostUnitOn));
				returnBoolean &= maxi.Contains(this.mController.FromCU);
			}
			if ((!String.IsNullOrEmpty(this.mController.FromCU) && !String.IsNullOrEmpty(this.mController.FromCU2))) {
				toCompare = ExtractCode(this.GetCUCode(bo.OidCostUnitOn));
				if (((String.CompareOrdinal(toCompare, this.mController.FromCU) >= 0) && (String.CompareOrdinal(toCompare, this.mController.FromCU2) <= 0))) {
					fromCUInRange = 1;
				}
				else {
					fromCUInRange = 0;
				}
				returnBoolean &= fromCUInRange != 0;
			}

			return returnBoolean;
		}

		/// <summary>
		/// Copies all eight panel texts into the controller, where Plausi reads them. Marking the
		/// state unloaded lets Initialize run a full reload with the new filter, and the button
		/// goes back to the normal control color.
		/// </summary>
		public void FilterClick()
		{

				   mController.FromCC = mFrame.FromCCEditPanel.Text;
						mController.FromCC2 = mFrame.FromCC2EditPanel.Text;
				    mController.FromCU = mFrame.FromCUEditPanel.Text;
						mController.FromCU2 = mFrame.FromCU2EditPanel.Text;
						mController.ToCC = mFrame.ToCCEditPanel.Text;
				 mController.ToCC2 = mFrame.ToCC2EditPanel.Text;
				  mController.ToCU = mFrame.ToCUEditPanel.Text;
						mController.ToCU2 = mFrame.ToCU2EditPanel.Text;
						base.SetLoaded(false);
						this.Initialize();
						this.mFrame.FilterButton.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Clears the grid and colors the filter button light green; FilterClick later resets that
		/// color when it reloads the list.
		/// </summary>
		public void FilterButtonGreen()
		{
			this.GetGrid().Empty();
			this.mFrame.FilterButton.BackColor = Color.LightGreen;
		}
	}
}
