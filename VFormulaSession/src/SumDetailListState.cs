/*
 * Shows, as a read-only grid, the detail rows that belong to the sum list currently selected in
 * the session controller. Initialize binds the frame and grid to this state and loads only when
 * the controller reports both result and sum data. The base Load then takes its rows from the
 * callback that GetCallback builds for the selected sum list, and FillData writes one row per call
 * at the base position mPos.
 */
using System;

using CostingStringLists;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;
using VCostingHelper;

using FrameworkStringLists;
using BasicCostingWrapper;

namespace VFormulaSession
{
    public partial class SumDetailListState : NewCallbackListState<FormulaSessionSumDetail, FormulaSessionSumDetailCallback, EmptyData>
    {
				public static String STATE_ID = "SumDetailListState";

				private TVSumDetailListFrame mFrame;
				private SessionController mController;
				private TTntStringList mVarType;
				private VariableTypeEnumStringList mVariableType;
				private String mOldOidSumList;

	/// <summary>
	/// Release this state's resources before the base dispose; the finally still runs the base
	/// dispose if releasing throws.
	/// </summary>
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
	/// Detaches the frame from this state first, then disposes the two string lists only when they
	/// exist and are disposable.
	/// </summary>
	private void ReleaseResources()
		{
				this.mFrame.SetState(null);
				IDisposable varType = this.mVarType as IDisposable;
				if (varType != null)
				{
					varType.Dispose();
				}
				IDisposable variableType = this.mVariableType;
				if (variableType != null)
				{
					variableType.Dispose();
				}
				this.IsWritingTranslation();
		}

		public override TVTranslator GetTranslator()
		{
			return this.mFrame.ListTranslator;
		}

		/// <summary>
		/// If either the result list or the sum list is empty, this returns before Load, so the
		/// grid keeps whatever it already shows.
		/// </summary>
		public override void Initialize()
		{
				this.mFrame.SetState(this);
				this.mGrid.SetState(this);
				if (!this.mController.ResultListHasData() || !this.mController.SumListHasData())
				{
					return;
				}
				this.FillHeadData();
				base.Load();
				this.mDocumentController.UpdateActions();
		}

		/// <summary>
		/// Fills grid row mPos from the selected business object: column 0 holds the variable code,
		/// 1 the description, 2 the type text, 3–6 the four amounts and 7 the note.
		/// </summary>
		public override void FillData()
		{
			FormulaSessionSumDetail bo = null;
			Guard guard = null;
			bo = null;
			if (!base.IsValid())
			{
				return;
			}
			Decimal total;
			Decimal batch;
			Decimal job;
			Decimal upETime;
			Guard returnGuard = new Guard(this.mDocumentController);
			Boolean temp36 = false;
			try
			{
				guard = returnGuard;
			bo = base.GetSelected();
			// Column visibility is decided once, on the first row, so later rows don't toggle it
			// again; columns 4 and 5 (the fixed and variable sub-sums) show only under direct
			// costing.
			if (base.mPos == 0)
			{
				if (this.mController.IsDirectCosting())
				{
						this.mGrid.UnHideColumn(4);
						this.mGrid.UnHideColumn(5);
				}
				else
				{
						this.mGrid.HideColumn(4);
						this.mGrid.HideColumn(5);
				}
			}
			this.mGrid.SetCellValue(0, base.mPos, bo.CodeVariable);
			this.mGrid.SetCellValue(1, base.mPos, bo.Description);
			this.mGrid.SetCellValue(2, base.mPos, this.mVariableType.GetString(bo.Type));

				upETime = bo.SubSum;
				this.mGrid.SetCellValue(3, base.mPos, upETime);
				batch = bo.SubSumFix;
				this.mGrid.SetCellValue(4, base.mPos, batch);
				job = bo.SubSumVar;
				this.mGrid.SetCellValue(5, base.mPos, job);
				total = bo.SubQuantity;
				this.mGrid.SetCellValue(6, base.mPos, total);

			this.mGrid.SetCellValue(7, base.mPos, bo.Note);
			temp36 = true;
			}
			finally
			{
				if (!(temp36))
				{
					((IDisposable)guard).Dispose();
				}
			}
			((IDisposable)guard).Dispose();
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
			return SumDetailListState.STATE_ID;
		}

		public override void UpdateActions()
		{
				this.mFrame.NewAction.Enabled = this.IsCreateable();
				this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
				this.mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE);
		}

		/// <summary>
		/// With no sum list selected there is nothing to load, so null is returned; otherwise the
		/// details are requested by the selected list's ObjectID.
		/// </summary>
		public override FormulaSessionSumDetailCallback GetCallback()
		{
			FormulaSessionSumDetailCallback returnCallback;
			if (this.mController.GetSelectedSumList() == null)
			{
				returnCallback = null;
			}
			else
			{
				returnCallback = FormulaSessionSumDetail.GetFormulaSessionSumDetails(this.mController.GetSelectedSumList().ObjectID);
			}
			return returnCallback;
		}

		public override Boolean IsCompanySelectable()
		{
			return true;
		}

		/// <summary>
		/// Columns 3–6 are the amount columns: they show two decimals and keep zeros visible, so 0
		/// renders as 0.00. Every other column gets null.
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
					case 3:
					case 4:
					case 5:
					case 6:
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
    }
}
