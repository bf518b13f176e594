using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PReportsWrapper
{
	/// <summary>
	/// The payslips of a month by a print definition: for the employees of a report filter, each one's payroll
	/// result for the valid date's month as known on the effective date, kept or dropped by the definition's
	/// options, with the definition's message texts. Print goes to the printer (PDF), Mail to e-mail, Win to the
	/// employee self service.
	/// </summary>
	public static class StatementOfEarnings
	{
		public const string PRINT_REPORT = "StatementOfEarnings";
		public const string MAIL_REPORT = "StatementOfEarningsMail";
		public const string SELFSERVICE_REPORT = "StatementOfEarningsSelfService";

		public static VPrintCallback PrintPreStatementOfEarningsFirst(ReportFirstFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(PRINT_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback PrintPreStatementOfEarningsSecond(List<ReportSecondFilter> filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(PRINT_REPORT, filter.ConvertAll(f => f.GetEmployee()), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback PrintPreStatementOfEarningsThird(ReportThirdFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(PRINT_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback MailPreStatementOfEarningsFirst(ReportFirstFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(MAIL_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback MailPreStatementOfEarningsSecond(List<ReportSecondFilter> filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(MAIL_REPORT, filter.ConvertAll(f => f.GetEmployee()), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback MailPreStatementOfEarningsThird(ReportThirdFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(MAIL_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback WinPreStatementOfEarningsFirst(ReportFirstFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(SELFSERVICE_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback WinPreStatementOfEarningsSecond(List<ReportSecondFilter> filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(SELFSERVICE_REPORT, filter.ConvertAll(f => f.GetEmployee()), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		public static VPrintCallback WinPreStatementOfEarningsThird(ReportThirdFilter filter, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			return Build(SELFSERVICE_REPORT, filter.GetEmployees(), sorts, effectiveDate, validDate, oidReport, password, format);
		}

		/// <summary>Moves the payslips handed to the employee self service into its archive folder.</summary>
		public static void MoveSelfserviceStatementOfEarnings()
		{
			string folder = Path.Combine(ObjectStore.GetDataFolder(), "reports");
			if (!Directory.Exists(folder))
				return;
			string archive = Path.Combine(folder, "SelfServiceArchive");
			Directory.CreateDirectory(archive);
			foreach (string file in Directory.GetFiles(folder, SELFSERVICE_REPORT + "*"))
				File.Move(file, Path.Combine(archive, Path.GetFileName(file)));
		}

		/// <summary>
		/// The payslip rows: a head row (definition, month, effective date, protection, sender), then one row per
		/// employee whose result the definition prints, then the message texts.
		/// </summary>
		private static VPrintCallback Build(string reportName, List<EmployeeShort> employees, Sortierung sorts, VDate effectiveDate, VDate validDate, ObjectID oidReport, string password, ReportExportFormatEnum format)
		{
			StatementOfEarningsReportPre report = StatementOfEarningsReportPre.GetStatementOfEarningsReportPre(oidReport.ToString());
			if (report == null)
				throw new VException("PReportsWrapper", "The payslip definition is not saved.", 0);
			VDate month = validDate.GetFirstDayOfMonth();
			VPrintCallback callback = new VPrintCallback(reportName, format);
			callback.AddRow(report.GetReportName(), month.ToDateTime().ToString("MM.yyyy", CultureInfo.InvariantCulture), effectiveDate,
				string.IsNullOrEmpty(password) ? "" : "password protected", report.GetDifferentEmail());
			if (sorts != null)
				employees = sorts.Apply(employees, (e, attribute) => attribute == "Name" ? (IComparable)(e.GetSurname() + ", " + e.GetFirstname()) : e.GetPersonnelNumber());
			foreach (EmployeeShort employee in employees)
			{
				PayrollResult result = PayrollResult.GetPayrollResult(employee.GetStoreOid(), month, effectiveDate);
				if (!IsPrinted(report, employee, result, month, effectiveDate))
					continue;
				callback.AddRow(employee.GetPersonnelNumber(), employee.GetSurname() + ", " + employee.GetFirstname(),
					result.GetGrossPay().ToString("0.00", CultureInfo.InvariantCulture), result.GetNetPay().ToString("0.00", CultureInfo.InvariantCulture),
					result.IsCorrection() ? "correction " + result.GetDifference().ToString("0.00", CultureInfo.InvariantCulture) : "");
			}
			foreach (string text in new[] { report.GetMessageText1(), report.GetMessageText2(), report.GetMessageText3() })
			{
				if (text.Length != 0)
					callback.AddRow(text);
			}
			return callback;
		}

		/// <summary>
		/// Whether the definition prints the result: a retired employee gets only corrections (CorrectionRetired),
		/// a correction without difference needs DiffNullPrint, a zero net pay NetpayNullPrint, and with
		/// OnlyNetpayChanged the net pay must differ from the month before.
		/// </summary>
		private static bool IsPrinted(StatementOfEarningsReportPre report, EmployeeShort employee, PayrollResult result, VDate month, VDate effectiveDate)
		{
			if (result == null)
				return false;
			if (employee.IsWithdrawn(month.AddDay(-1)))
				return result.IsCorrection() && report.GetCorrectionRetired();
			if (result.IsCorrection() && result.GetDifference() == 0 && !report.GetDiffNullPrint())
				return false;
			if (result.GetNetPay() == 0 && !report.GetNetpayNullPrint())
				return false;
			if (report.GetOnlyNetpayChanged())
			{
				PayrollResult previous = PayrollResult.GetPayrollResult(employee.GetStoreOid(), month.AddDay(-1), effectiveDate);
				return previous == null || previous.GetNetPay() != result.GetNetPay();
			}
			return true;
		}
	}
}
