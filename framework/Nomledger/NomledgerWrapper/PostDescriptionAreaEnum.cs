using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// Where the split grid offers the posting description of a line (Pd_No: nowhere).
	/// </summary>
	public enum PostDescriptionAreaEnum
	{
		Pd_No,
		Pd_Project,
		Pd_PostToVatReport,
		Pd_Detail
	}
}
