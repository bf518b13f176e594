using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// Where a refusal reason is used.
	/// </summary>
	public enum RefusalTypeEnum
	{
		Nomledger,
		Payroll
	}
}
