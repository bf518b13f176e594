// Stand-in for the report engine (layout, preview, PDF/printer output and archiving of reports), which can't be had.
// It writes each report's rows as a plain text file (one line per row, cells separated by tabs) in an output folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Stubs
{
	/// <summary>
	/// Writes reports as plain text files: a title line, then one line per row with the cells tab-separated.
	/// </summary>
	public static class ReportEngine
	{
		/// <summary>
		/// Writes the report into the folder (created if missing) and answers the file's path. The file is named
		/// after the given file name, else after the report and the time of writing.
		/// </summary>
		public static string WriteReport(string folder, string reportName, string format, IEnumerable<string[]> rows, string fileName)
		{
			Directory.CreateDirectory(folder);
			if (string.IsNullOrEmpty(fileName))
			{
				string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture);
				fileName = SafeName(reportName) + "-" + stamp + ".txt";
			}
			else
				fileName = Path.GetFileName(fileName);
			string path = Path.Combine(folder, fileName);
			var text = new StringBuilder();
			text.Append(reportName).Append(" (").Append(format).Append(")").AppendLine();
			foreach (string[] row in rows)
				text.AppendLine(string.Join("\t", row));
			File.WriteAllText(path, text.ToString(), Encoding.UTF8);
			return path;
		}

		private static string SafeName(string name)
		{
			var safe = new StringBuilder();
			foreach (char c in string.IsNullOrEmpty(name) ? "report" : name)
				safe.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_');
			return safe.ToString();
		}
	}
}
