namespace VarCom10
{
	/// <summary>
	/// The module a view belongs to (TVObjectDetails.ModuleType).
	/// </summary>
	public enum EnumModuleType
	{
		None,
		MT_Unknown,
		MT_Accounting,
		NominalLedgerStandardWrapper,
		NOMLEDGER__FOLDER_CONTROLLER,
		PersonalAccount,
		CA,
		EModPY,
		mtFW,
		mdtCustomization
	}
}
