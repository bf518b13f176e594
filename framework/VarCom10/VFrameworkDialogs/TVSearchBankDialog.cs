using System.Windows.Forms;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkDialogs
{
	/// <summary>
	/// The search in the bank directory: the banks whose bank code number starts with the text (in the filter's
	/// country). A single hit is taken without showing the list unless the list is asked for; otherwise the user
	/// picks one.
	/// </summary>
	public class TVSearchBankDialog : TVPickListDialog<BankInstitution>
	{
		public TVSearchBankDialog() : base("Search bank")
		{
		}

		public void SetDocumentController(VDocumentController controller)
		{
		}

		public DialogResult Show(BankInstitutionFilter filter, bool mustShow)
		{
			return Pick(() => BankInstitution.GetBankInstitutions(filter), mustShow, bank => bank.BankCodeNumber + "  " + bank.Bic + "  " + bank.Name);
		}

		/// <summary>The bank chosen, or null.</summary>
		public BankInstitution GetSelected()
		{
			return GetPicked();
		}
	}
}
