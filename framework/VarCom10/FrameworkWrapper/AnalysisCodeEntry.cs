using System;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// One code of an analysis code table; a stopped code is no longer offered.
	/// </summary>
	public class AnalysisCodeEntry : StoreRecord, IDisposable
	{
		private string mText = "";
		private bool mStop;

		public AnalysisCodeEntry()
		{
		}

		public AnalysisCodeEntry(AnalysisCodeEntry other)
		{
			mText = other.mText;
			mStop = other.mStop;
		}

		public string Text
		{
			get { return mText; }
		}

		public bool Stop
		{
			get { return mStop; }
		}

		public void Dispose()
		{
		}
	}
}
