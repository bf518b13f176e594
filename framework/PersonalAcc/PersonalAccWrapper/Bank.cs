/*
 * Keeps a bank's identifying data as plain settable properties: code, name, SWIFT, other
 * reference, sort code, branch, address, country and language. A copy constructor duplicates it.
 */
using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The bank of a bank account (kept inline in its BankAddress).
	/// </summary>
	public class Bank : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mName = "";
		private string mSwift = "";
		private string mOtherReference = "";
		private string mSortingCode = "";
		private string mBranch = "";
		/// <summary>
		/// Starts as an empty PostalAddress, so the property isn't null unless set to null. Country
		/// and language start null.
		/// </summary>
		private PostalAddress mPostalAddress = new PostalAddress();
		private CountryShort mCountry = null;
		private Language mLanguage = null;

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Swift
		{
			get { return mSwift; }
			set { mSwift = value; }
		}

		public string OtherReference
		{
			get { return mOtherReference; }
			set { mOtherReference = value; }
		}

		public string SortingCode
		{
			get { return mSortingCode; }
			set { mSortingCode = value; }
		}

		public string Branch
		{
			get { return mBranch; }
			set { mBranch = value; }
		}

		public PostalAddress PostalAddress
		{
			get { return mPostalAddress; }
			set { mPostalAddress = value; }
		}

		public CountryShort Country
		{
			get { return mCountry; }
			set { mCountry = value; }
		}

		public Language Language
		{
			get { return mLanguage; }
			set { mLanguage = value; }
		}

		public bool HasLanguage
		{
			get { return mLanguage != null; }
		}

		public Bank()
		{
		}

		public Bank(Bank other)
		{
			// Copies the fields through RecordCopy. BankAddress uses this to give each copied
			// address its own bank.
			RecordCopy.CopyFields(other, this);
		}

		/// <summary>
		/// Nothing to release; Dispose lets the type sit in using blocks.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
