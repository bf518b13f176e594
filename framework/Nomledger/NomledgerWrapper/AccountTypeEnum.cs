using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// The kind of account a search looks for (asset accounting searches normal accounts).
	/// </summary>
	public enum AccountTypeEnum
	{
		AccNormal
	}
}
