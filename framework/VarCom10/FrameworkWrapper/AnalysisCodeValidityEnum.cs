using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// How an entered analysis code is checked: not at all, or against the table's codes.
	/// </summary>
	public enum AnalysisCodeValidityEnum
	{
		AnalCodValNoValidation,
		AnalCodValValidation
	}
}
