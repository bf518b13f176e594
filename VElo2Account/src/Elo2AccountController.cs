using VarCom10;

namespace VElo2Account
{
	/// <summary>
	/// The controller of the report-account view: one list state, whose selection page asks for the creation
	/// months, the reasons of delivery and the employees, and whose report page lists the accounts.
	/// </summary>
	public class Elo2AccountController : VDocumentController
	{
		public Elo2AccountController(TVElo2AccountForm form)
			: base(form)
		{
		}
	}
}
