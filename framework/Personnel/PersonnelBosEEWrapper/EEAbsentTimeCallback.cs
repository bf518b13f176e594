using VarCom10;

namespace PersonnelBosEEWrapper
{
	/// <summary>The result set of an absence query.</summary>
	public class EEAbsentTimeCallback : VCallback<EEAbsentTime>
	{
	}
}
