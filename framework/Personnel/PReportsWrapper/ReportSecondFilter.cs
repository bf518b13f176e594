/*
 * Keeps one employee chosen for a report and hands it out whole or as its personnel number;
 * Dispose releases nothing.
 */
using System;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PReportsWrapper
{
	/// <summary>A report's second filter: one chosen employee.</summary>
	public class ReportSecondFilter : IDisposable
	{
		private readonly EmployeeShort mEmployee;

		public ReportSecondFilter(EmployeeShort employee)
		{
			mEmployee = employee;
		}

		public EmployeeShort GetEmployee()
		{
			return mEmployee;
		}

		public int GetPersonnelnumber()
		{
			// Reads through the held employee, so a filter built with null throws here.
			return mEmployee.GetPersonnelNumber();
		}

		public void Dispose()
		{
		}
	}
}
