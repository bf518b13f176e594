/*
 * Forwards the open-item detail panel's UI events to the state object in mState, and ignores them
 * while mState is null. Change notifications from address panels, combo boxes, fields and the
 * cost-unit panel each call a matching mState method, and several of them enable saving. The
 * tax-split and discount grids refuse every edit and ask mState for each cell's display format.
 * Loading the panel has the page control record its initial state.
 */
#pragma warning disable 1591

namespace VInvoiceAllocation
{
	using System.Windows.Forms;
	using System;
	using System.Runtime.CompilerServices;

	using System.Runtime.InteropServices;
	using System.Data.SqlClient;
	using VarCom10;
	
	public partial class TVOpenItemDetailPanel : UserControl
	{
		private void ActionCallNativeArchiveExecute(System.Object Sender, System.EventArgs e)
		{
		}


		private void ActionCallArchiveExecute(System.Object Sender, System.EventArgs e)
		{
		}
		
		private void DunningCustSuppAddressPanelChange(System.Object Sender)
		{
			if (mState != null)
			{
				mState.DunningAddressChanged();
			}
		}
		
		private void Change(System.Object Sender, System.EventArgs e)
		{
			// The EventArgs overload passes control to the one-argument overload, so both event
			// signatures reach the same EnableSave path.
			Change(Sender);
		}
		
		private void Change(System.Object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		
		private void VCustSuppAddressPanel1Change(System.Object Sender)
		{
			if (mState != null)
			{
				mState.VCustSuppAddressPanel1Change();
			}
		}
		
		private void BankComboBoxChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.BankComboBoxChange();
			}
		}
		
		private void TypeOfPaymentComboBoxChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.TypeOfPaymentComboBoxChange();
			}
		}
		
		private void GuideTaxSplitGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			if (mState != null)
			{
				// mState gets data column and row indices converted from the grid's cell
				// coordinates, not the raw cell numbers.
				mState.GuideTaxSplitGridGetFormat(GuideTaxSplitGrid.CellToDataColumnIndex(ACol), GuideTaxSplitGrid.CellToDataRowIndex(Row), ref vFormat, ref DecimalPlaces);
			}
		}
		
		private void GuideTaxSplitGridCanEditCell(System.Object Sender, int ACol, int ARow, ref bool CanEdit)
		{
			// Every cell of the tax-split grid refuses editing, whatever its column or row.
			CanEdit = false;
		}
		
		private void DiscountGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces)
		{
			if (mState != null)
			{
				// Uses the same cell-to-data index conversion as the tax-split grid but calls
				// mState's general GridGetFormat.
				mState.GridGetFormat(DiscountGrid.CellToDataColumnIndex(ACol), DiscountGrid.CellToDataRowIndex(Row), ref vFormat, ref DecimalPlaces);
			}
		}
		
		private void DiscountGridCanEditCell(System.Object Sender, int ACol, int ARow, ref bool CanEdit)
		{
			// Every cell of the discount grid refuses editing, whatever its column or row.
			CanEdit = false;
		}
		
		private void TermsOfPaymentFieldChange(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.TermsOfPaymentFieldChange();
			}
		}
		
		private void ValueDateDateFieldExit(System.Object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.ValueDateDateFieldExit();
			}
		}
		
		private void TVOpenItemDetailPanel_Load(System.Object sender, System.EventArgs e)
		{
			// Runs on load, after the controls exist, so the page control records the state it
			// starts with.
			PageControl1.InitializeOriginalState();
		}
		
		private void ConstructionProjectCostUnitPanelExit(System.Object Sender)
		{
			if (mState != null)
			{
				// Leaving the panel passes false to SelectCostunit, and a button click passes
				// true; both paths then enable saving.
				mState.SelectCostunit(false);
				mState.EnableSave();
			}
		}
		
		private void ConstructionProjectCostUnitPanelButtonClick(System.Object Sender)
		{
			if (mState != null)
			{
				mState.SelectCostunit(true);
				mState.EnableSave();
			}
		}

		/// <summary>
		/// Disposing is true only from an explicit Dispose call; then DisposeComponents runs first
		/// and base.Dispose(true) still runs in the finally block even if DisposeComponents throws.
		/// From a finalizer, DisposeComponents is skipped.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
		
	}
	
}
