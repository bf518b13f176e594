using System;
using VarCom10;

namespace Nomledger
{
	/// <summary>
	/// The controller of the transaction views (postings, payment runs, invoice allocation): a document
	/// controller whose current state may be a TransactionInterface (save unfinished, abort, reverse).
	/// </summary>
	public class TransactionBaseController : VDocumentController
	{
		public TransactionBaseController(TVDocument document) : base(document)
		{
		}

		/// <summary>Fills the company combo box; a view opened for a company (parameter COMPANY=oid) starts with it.</summary>
		public override void InitCompanyComboBox(TVCompanyComboBox comboBox)
		{
			base.InitCompanyComboBox(comboBox);
			string name = "COMPANY";
			string oidCompany = GetParameterValue(ref name);
			int index = comboBox == null || oidCompany.Length == 0 ? -1 : comboBox.GetCompanies().FindIndex(c => c.ObjectID == oidCompany);
			if (index >= 0)
				SetCurrentCompanyIndex(index);
		}

		/// <summary>The state the current state links under that navigation name (StateNavigation), or null.</summary>
		public VState GetState(int navigation)
		{
			return mState == null ? null : mState.GetState(navigation);
		}
	}
}
