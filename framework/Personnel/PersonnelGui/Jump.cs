using System;
using BaseWrapper;

namespace PersonnelGui
{
	/// <summary>Jumps from a payroll view into an outside program.</summary>
	public static class Jump
	{
		/// <summary>
		/// Opens the document archive's viewer on the archived payroll reports of that kind, company, year, day and
		/// personnel number ("^" for all). No archive viewer is installed, so it says so.
		/// </summary>
		public static void ArchivePayroll(string reportKind, string companyCode, string year, string day, string personnelNumber)
		{
			throw new VException("PersonnelGui", "No document archive viewer is installed (" + reportKind + " " + companyCode + " " + year + " " + day + " " + personnelNumber + ").", 0);
		}
	}
}
