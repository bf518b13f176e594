using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A table of analysis codes (e.g. "Region") within a category: its codes and how entries are checked.
	/// Kept inside its <see cref="AnalysisCodeCategory"/>.
	/// </summary>
	public class AnalysisCodeTable : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mShortName = "";
		/// <summary>True if an entry may leave the code blank.</summary>
		private bool mBlankedValues;
		private AnalysisCodeValidityEnum mAnalysisCodeValidity;
		private List<AnalysisCodeEntry> mCodes = new List<AnalysisCodeEntry>();

		public AnalysisCodeTable()
		{
		}

		public AnalysisCodeTable(AnalysisCodeTable other)
		{
			mCode = other.mCode;
			mShortName = other.mShortName;
			mBlankedValues = other.mBlankedValues;
			mAnalysisCodeValidity = other.mAnalysisCodeValidity;
			mCodes = other.mCodes.Select(c => new AnalysisCodeEntry(c)).ToList();
		}

		public string Code
		{
			get { return mCode; }
		}

		public bool BlankedValues
		{
			get { return mBlankedValues; }
		}

		public AnalysisCodeValidityEnum AnalysisCodeValidity
		{
			get { return mAnalysisCodeValidity; }
		}

		/// <summary>The table's codes (a new list each time).</summary>
		public List<AnalysisCodeEntry> Codes
		{
			get { return mCodes.Select(c => new AnalysisCodeEntry(c)).ToList(); }
		}

		public LocalizedString GetLocalizedShortName()
		{
			return new LocalizedString(mShortName);
		}

		/// <summary>True for the same table (same code).</summary>
		public bool IsEqual(AnalysisCodeTable other)
		{
			return other != null && other.mCode == mCode;
		}

		public void Dispose()
		{
		}
	}
}
