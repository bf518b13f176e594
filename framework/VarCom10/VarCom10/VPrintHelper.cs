using System;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// The print path of a state: asks the state for its report job (GetPrintCallback) and has the report engine
	/// write it in the chosen export format.
	/// </summary>
	public class VPrintHelper : IDisposable
	{
		private readonly VState mState;
		private readonly VDocumentController mController;
		private ReportExportFormatEnum mFormat = ReportExportFormatEnum.PDF;
		private bool mShow = true;
		private string mFileName = "";
		private string mLastFile = "";

		public VPrintHelper(VState state, VDocumentController controller)
		{
			mState = state;
			mController = controller;
		}

		public ReportExportFormatEnum GetReportExportFormat()
		{
			return mFormat;
		}

		public void ChangeReportExportFormat(ReportExportFormatEnum format)
		{
			mFormat = format;
		}

		public void ChangeReportExportFormat(ReportExportFormatEnum format, bool show)
		{
			mFormat = format;
			mShow = show;
		}

		/// <summary>True if the written report is to be shown (a preview).</summary>
		public bool GetShow()
		{
			return mShow;
		}

		/// <summary>The file the next report is written to (a name within the reports folder).</summary>
		public void SetFileName(string fileName)
		{
			mFileName = fileName ?? "";
		}

		/// <summary>The path of the report written last (empty if none).</summary>
		public string GetLastFile()
		{
			return mLastFile;
		}

		/// <summary>Writes the state's report, if it has one; answers whether one was written.</summary>
		public bool Print()
		{
			VPrintCallback callback = mState.GetPrintCallback();
			if (callback == null)
				return false;
			mLastFile = callback.Run(mFormat, mFileName);
			return mLastFile.Length != 0;
		}

		/// <summary>Writes the state's report for the document archive.</summary>
		public bool Archive()
		{
			mFormat = ReportExportFormatEnum.RE_Archive;
			return Print();
		}

		public void Dispose()
		{
		}
	}
}
