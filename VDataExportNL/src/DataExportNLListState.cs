using System;
using System.Collections.Generic;
using BaseWrapper;
using NomledgerNLWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VDataExportNL
{
	/// <summary>
	/// The list of the current company's export presets: name, financial year, from and to period, folder and
	/// creator. It is the data source and navigator of the detail state.
	/// </summary>
	public class DataExportNLListState : VNewListState<DataExportNLPreset, EmptyData>
	{
		public static String STATE_ID = "DataExportNLListState";
		private TVDataExportNLListFrame mFrame;

		public DataExportNLListState(TVDataExportNLListFrame frame, DataExportNLController controller)
			: base(frame.Grid, controller)
		{
			this.mFrame = frame;
		}

		public override TVTranslator GetTranslator()
		{
			return this.mFrame.ListTranslator;
		}

		public override string GetId()
		{
			return DataExportNLListState.STATE_ID;
		}

		/// <summary>The presets of the current company (none without a company).</summary>
		public override List<DataExportNLPreset> GetBos()
		{
			CompanyShort company = this.mDocumentController.GetCurrentCompany();
			if (company == null)
				return null;
			return DataExportNLPreset.GetDataExportNLPresets(company.ObjectID);
		}

		/// <summary>Writes the selected preset's row.</summary>
		public override void FillData()
		{
			if (!this.IsValid())
				return;
			DataExportNLPreset preset = this.GetSelected();
			FinancialYear financialYear = ObjectStore.Get<FinancialYear>(preset.OidFinancialYear);
			FinancialPeriod periodFrom = FinancialPeriod.GetFinancialPeriod(preset.OidFinancialPeriodFrom);
			FinancialPeriod periodUntil = FinancialPeriod.GetFinancialPeriod(preset.OidFinancialPeriodUntil);
			using (new Guard(this.mDocumentController))
			{
				this.mGrid.SetCellValue(0, this.mPos, preset.ReportName);
				this.mGrid.SetCellValue(1, this.mPos, financialYear == null ? "" : (string)financialYear.GetCode());
				this.mGrid.SetCellValue(2, this.mPos, periodFrom == null ? "" : periodFrom.GetNumber().ToString());
				this.mGrid.SetCellValue(3, this.mPos, periodUntil == null ? "" : periodUntil.GetNumber().ToString());
				this.mGrid.SetCellValue(4, this.mPos, preset.FolderPath);
				this.mGrid.SetCellValue(5, this.mPos, preset.Creator);
			}
		}

		/// <summary>The selected preset can be exported from the list (the form prepares the detail state for it).</summary>
		public override bool IsPrintable()
		{
			return this.IsValid();
		}

		public override void UpdateActions()
		{
			this.mFrame.NewAction.Enabled = this.mDocumentController.IsCreateable();
			this.mFrame.DetailAction.Enabled = this.mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE);
			this.mFrame.DeleteAction.Enabled = this.mDocumentController.IsDeleteable();
		}
	}
}
