using VarCom10;

namespace PersonnelBosEEWrapper
{
	/// <summary>The result set of a report-account query (Elo2Account.GetElo2Accounts).</summary>
	public class Elo2AccountCallback : VCallback<Elo2Account>
	{
	}
}
