using System;
using VarCom10;

namespace VTaxConfirmation
{
	/// <summary>
	/// The controller of the tax confirmation view (one list state).
	/// </summary>
	public class TaxConfirmationController : VarCom10.VDocumentController
	{
		private TVTaxConfirmationForm mForm;

		public TaxConfirmationController(TVTaxConfirmationForm document) : base(document)
		{
			mForm = document;
		}

		public override bool IsCompanySelectionEnabled()
		{
			return true;
		}

		/// <summary>Enables the CSV import; the list state calls it while it shows entries.</summary>
		public void ActiveImportButton()
		{
			mForm.VTaxConfirmationListFrame1.ImportCSVAction.Enabled = true;
		}
	}
}
