using System;
using System.Threading;
using BaseWrapper;

namespace NomledgerNLWrapper
{
	/// <summary>
	/// The export job of a preset: writes the audit file itself (it is a file format, not a laid-out report) under
	/// the file name of the print path, and tells EventFinish the number of records written once the caller's
	/// current work is done (the caller attaches its handler after starting the job).
	/// </summary>
	internal class DataExportNLCallback : VPrintCallback
	{
		private readonly Func<string, int> mWriter;

		public DataExportNLCallback(string reportName, Func<string, int> writer)
			: base(reportName, ReportExportFormatEnum.XML)
		{
			mWriter = writer;
		}

		public override string Run(ReportExportFormatEnum format, string fileName)
		{
			if (IsStopped())
				return "";
			int count = mWriter(fileName);
			SynchronizationContext context = SynchronizationContext.Current;
			if (context != null)
				context.Post(delegate { OnFinish(count); }, null);
			else
				ThreadPool.QueueUserWorkItem(delegate { OnFinish(count); });
			return fileName;
		}
	}
}
