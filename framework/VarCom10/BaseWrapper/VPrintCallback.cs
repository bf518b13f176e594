using System;
using System.Collections.Generic;
using System.IO;

namespace BaseWrapper
{
	/// <summary>
	/// A report job a business object prepares (its Print/Export methods): the report's name and rows. The
	/// report engine writes it out (<see cref="Run"/>) and then raises EventFinish.
	/// </summary>
	public class VPrintCallback : IDisposable
	{
		private readonly string mReportName;
		private readonly ReportExportFormatEnum mFormat;
		private readonly List<string[]> mRows = new List<string[]>();
		private string mFileName = "";
		private bool mStopped;

		/// <summary>Raised when the report has been written.</summary>
		public event FinishHandler EventFinish;

		public VPrintCallback(string reportName, ReportExportFormatEnum format)
		{
			mReportName = reportName ?? "";
			mFormat = format;
		}

		public string GetReportName()
		{
			return mReportName;
		}

		public ReportExportFormatEnum GetFormat()
		{
			return mFormat;
		}

		/// <summary>Adds a row of the report; the cells are written as their texts.</summary>
		public void AddRow(params object[] cells)
		{
			var row = new string[cells.Length];
			for (int i = 0; i < cells.Length; i++)
				row[i] = cells[i] == null ? "" : cells[i].ToString();
			mRows.Add(row);
		}

		public List<string[]> GetRows()
		{
			return mRows;
		}

		/// <summary>The path of the file written last (empty before <see cref="Run"/>).</summary>
		public string GetFileName()
		{
			return mFileName;
		}

		/// <summary>Stops the job: a stopped job writes nothing.</summary>
		public void Stop()
		{
			mStopped = true;
		}

		public bool IsStopped()
		{
			return mStopped;
		}

		/// <summary>
		/// Writes the report through the report engine into &lt;data folder&gt;/reports (under the given file name,
		/// if any), raises EventFinish with the row count and answers the written file's path (empty when stopped).
		/// </summary>
		public virtual string Run(ReportExportFormatEnum format, string fileName)
		{
			if (mStopped)
				return "";
			string folder = Path.Combine(ObjectStore.GetDataFolder(), "reports");
			mFileName = Stubs.ReportEngine.WriteReport(folder, mReportName, format.ToString(), mRows, fileName);
			OnFinish(mRows.Count);
			return mFileName;
		}

		/// <summary>Raises EventFinish (for a subclass that writes its output itself).</summary>
		protected void OnFinish(int totalcount)
		{
			if (EventFinish != null)
				EventFinish(totalcount);
		}

		public void Dispose()
		{
		}
	}
}
