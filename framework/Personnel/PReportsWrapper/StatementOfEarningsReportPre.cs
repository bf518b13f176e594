/*
 * Holds one payslip print definition in the object store and loads, sorts, copies and saves it.
 * The static readers select stored definitions through filter objects and order them by report
 * name, then optionally by a Sortierung. Setters keep every text field non-null. Commit stamps the
 * changing user and day just before writing, so those two fields change only there. Assign copies
 * a whole definition, oid included, so the target then stands for the same stored record.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PReportsWrapper
{
	/// <summary>
	/// A payslip print definition of a payroll company: its name and note, the options that decide which payslips
	/// a run prints (corrections for retired employees, corrections without difference, zero net pay, only a
	/// changed net pay), a different e-mail sender and three message texts printed on every payslip.
	/// </summary>
	public class StatementOfEarningsReportPre : StoreRecord, IDisposable
	{
		/// <summary>
		/// Oid of the payroll company the definition belongs to; empty until set.
		/// </summary>
		private string mOidPCompany = "";
		private string mReportName = "";
		private string mNote = "";
		private bool mCorrectionRetired;
		private bool mDiffNullPrint;
		private bool mNetpayNullPrint;
		private bool mOnlyNetpayChanged;
		private string mDifferentEmail = "";
		private string mMessageText1 = "";
		private string mMessageText2 = "";
		private string mMessageText3 = "";
		/// <summary>
		/// Filled only by Commit, so a definition that was never committed keeps the empty user and
		/// the empty date.
		/// </summary>
		private string mLastChangedUserID = "";
		private VDate mLastChangedDate = new VDate("");

		/// <summary>The definitions of the filters' companies whose name starts with the filter's name, sorted.</summary>
		public static List<StatementOfEarningsReportPre> GetStatementOfEarningsReportPres(List<StatementOfEarningsReportPreFilter> filters, Sortierung sortierung)
		{
			// A record is kept when at least one filter matches it, so an empty filter list
			// returns an empty list.
			List<StatementOfEarningsReportPre> result = ObjectStore.GetAll<StatementOfEarningsReportPre>(r => filters.Exists(f => f.Matches(r)));
			// Case-insensitive under the current culture, so "alpha" and "Alpha" sort as equal and
			// both come before "beta".
			result.Sort((a, b) => string.Compare(a.mReportName, b.mReportName, StringComparison.CurrentCultureIgnoreCase));
			// Without a Sortierung the name order is returned. Otherwise Apply reads the attribute
			// "Note" as the note and every other attribute name as the report name.
			return sortierung == null ? result : sortierung.Apply(result, (r, attribute) => attribute == "Note" ? r.mNote : r.mReportName);
		}

		/// <summary>The stored definition of that oid, or null.</summary>
		public static StatementOfEarningsReportPre GetStatementOfEarningsReportPre(string oid)
		{
			return ObjectStore.Get<StatementOfEarningsReportPre>(oid);
		}

		/// <summary>Stores the definition, noting the user and the day of the change.</summary>
		public void Commit()
		{
			// The stamp is set before the store call, so the stored record carries the new user
			// and day.
			mLastChangedUserID = Priravio.Instance().GetUserID().ToString();
			mLastChangedDate = VDate.Today();
			ObjectStore.Commit(this);
		}

		public void Delete()
		{
			ObjectStore.Delete(this);
		}

		public bool IsNew()
		{
			// A definition counts as new as long as the store has not kept it.
			return !IsStored();
		}

		public void Assign(StatementOfEarningsReportPre other)
		{
			// Copying the oid makes a later Commit of this object write to the other's stored
			// record.
			mOid = other.mOid;
			mOidPCompany = other.mOidPCompany;
			mReportName = other.mReportName;
			mNote = other.mNote;
			mCorrectionRetired = other.mCorrectionRetired;
			mDiffNullPrint = other.mDiffNullPrint;
			mNetpayNullPrint = other.mNetpayNullPrint;
			mOnlyNetpayChanged = other.mOnlyNetpayChanged;
			mDifferentEmail = other.mDifferentEmail;
			mMessageText1 = other.mMessageText1;
			mMessageText2 = other.mMessageText2;
			mMessageText3 = other.mMessageText3;
			mLastChangedUserID = other.mLastChangedUserID;
			// Builds a new VDate from the other's date instead of keeping the same object.
			mLastChangedDate = new VDate(other.mLastChangedDate);
		}

		public ObjectID GetObjectID()
		{
			// Builds a new ObjectID from the oid on every call.
			return new ObjectID(mOid);
		}

		public string GetOidPCompany()
		{
			return mOidPCompany;
		}

		public void SetOidPCompany(string oidPCompany)
		{
			// Null is stored as an empty string, so the getter never returns null; the other text
			// setters do the same.
			mOidPCompany = oidPCompany ?? "";
		}

		public string GetReportName()
		{
			return mReportName;
		}

		public void SetReportName(string reportName)
		{
			mReportName = reportName ?? "";
		}

		public string GetNote()
		{
			return mNote;
		}

		public void SetNote(string note)
		{
			mNote = note ?? "";
		}

		public bool GetCorrectionRetired()
		{
			return mCorrectionRetired;
		}

		public void SetCorrectionRetired(bool correctionRetired)
		{
			mCorrectionRetired = correctionRetired;
		}

		public bool GetDiffNullPrint()
		{
			return mDiffNullPrint;
		}

		public void SetDiffNullPrint(bool diffNullPrint)
		{
			mDiffNullPrint = diffNullPrint;
		}

		public bool GetNetpayNullPrint()
		{
			return mNetpayNullPrint;
		}

		public void SetNetpayNullPrint(bool netpayNullPrint)
		{
			mNetpayNullPrint = netpayNullPrint;
		}

		public bool GetOnlyNetpayChanged()
		{
			return mOnlyNetpayChanged;
		}

		public void SetOnlyNetpayChanged(bool onlyNetpayChanged)
		{
			mOnlyNetpayChanged = onlyNetpayChanged;
		}

		public string GetDifferentEmail()
		{
			return mDifferentEmail;
		}

		public void SetDifferentEmail(string differentEmail)
		{
			mDifferentEmail = differentEmail ?? "";
		}

		public string GetMessageText1()
		{
			return mMessageText1;
		}

		public void SetMessageText1(string messageText)
		{
			mMessageText1 = messageText ?? "";
		}

		public string GetMessageText2()
		{
			return mMessageText2;
		}

		public void SetMessageText2(string messageText)
		{
			mMessageText2 = messageText ?? "";
		}

		public string GetMessageText3()
		{
			return mMessageText3;
		}

		public void SetMessageText3(string messageText)
		{
			mMessageText3 = messageText ?? "";
		}

		public string GetLastChangedUserID()
		{
			return mLastChangedUserID;
		}

		public VDate GetLastChangedDate()
		{
			return mLastChangedDate;
		}

		public void Dispose()
		{
		}
	}
}
