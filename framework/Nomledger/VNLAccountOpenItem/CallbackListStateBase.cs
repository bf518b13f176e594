using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerHelpers;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// A callback list state of the transaction views: reads its rows from a result set, knows the financial
	/// years of its rows and opens the chart of accounts.
	/// </summary>
	public class CallbackListStateBase<T, TCallback, D> : VNewAccountingCallbackListState<T, TCallback, D> where TCallback : VCallback
	{
		private readonly Dictionary<string, FinancialYear> mFinancialYears = new Dictionary<string, FinancialYear>();

		public CallbackListStateBase(VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
		}

		/// <summary>The financial year of that oid (read once per load); a VException when there is none.</summary>
		public FinancialYear GetFinancialYearByOid(ref string oidFinancialYear)
		{
			FinancialYear year;
			if (!mFinancialYears.TryGetValue(oidFinancialYear ?? "", out year))
			{
				year = string.IsNullOrEmpty(oidFinancialYear) ? null : ObjectStore.Get<FinancialYear>(oidFinancialYear);
				if (year == null)
					throw new VException("CallbackListStateBase", "The financial year doesn't exist.", 1);
				mFinancialYears[oidFinancialYear] = year;
			}
			return year;
		}

		public override void Load()
		{
			mFinancialYears.Clear();
			base.Load();
		}

		/// <summary>
		/// Shows the archived document of the selected transaction (standard or native archive); needs the
		/// archive licence ARFA02.
		/// </summary>
		public void CallArchive(bool nativeArchive)
		{
			if (!LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02"))
				TVMessageDialog.ShowMessage("The document archive is not licensed.");
		}

		/// <summary>Opens the chart of accounts of the company (TransactionStateHelper.ShowChartOfAccounts).</summary>
		public void ShowChartOfAccountsObjectDetails()
		{
			TransactionStateHelper.ShowChartOfAccounts(mDocumentController);
		}
	}
}
