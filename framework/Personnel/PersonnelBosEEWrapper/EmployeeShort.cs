using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The key data of an employee (personnel number, name, entry and withdrawal) that every payroll record
	/// refers to. It is the root record of the employee in the store; copies keep its oid.
	/// </summary>
	public class EmployeeShort : StoreRecord, IDisposable
	{
		private int mPersonnelNumber;
		private string mSurname = "";
		private string mFirstname = "";
		private VDate mDateOfEntry = new VDate("");
		private VDate mDateOfWithDrawal = new VDate("");
		private VDate mJournalizedUntil = new VDate("");
		private string mOidPCompany = "";

		public EmployeeShort()
		{
		}

		public EmployeeShort(EmployeeShort other)
		{
			Assign(other);
		}

		/// <summary>The stored employee of that oid, or null.</summary>
		public static EmployeeShort GetEmployeeShort(string oid)
		{
			return ObjectStore.Get<EmployeeShort>(oid);
		}

		/// <summary>The employees of a payroll company, by personnel number.</summary>
		public static List<EmployeeShort> GetEmployeeShorts(string oidPCompany)
		{
			List<EmployeeShort> result = ObjectStore.GetAll<EmployeeShort>(e => e.mOidPCompany == oidPCompany);
			result.Sort((a, b) => a.mPersonnelNumber.CompareTo(b.mPersonnelNumber));
			return result;
		}

		public void Assign(EmployeeShort other)
		{
			if (other == null)
				other = new EmployeeShort();
			mOid = other.mOid;
			mPersonnelNumber = other.mPersonnelNumber;
			mSurname = other.mSurname;
			mFirstname = other.mFirstname;
			mDateOfEntry = new VDate(other.mDateOfEntry);
			mDateOfWithDrawal = new VDate(other.mDateOfWithDrawal);
			mJournalizedUntil = new VDate(other.mJournalizedUntil);
			mOidPCompany = other.mOidPCompany;
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public int GetPersonnelNumber()
		{
			return mPersonnelNumber;
		}

		public string GetSurname()
		{
			return mSurname;
		}

		public string GetFirstname()
		{
			return mFirstname;
		}

		public VDate GetDateOfEntry()
		{
			return new VDate(mDateOfEntry);
		}

		public VDate GetDateOfWithDrawal()
		{
			return new VDate(mDateOfWithDrawal);
		}

		public VDate GetJournalizedUntil()
		{
			return new VDate(mJournalizedUntil);
		}

		public string GetOidPCompany()
		{
			return mOidPCompany;
		}

		public void SetOidPCompany(string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
		}

		/// <summary>True when the employee has left on or before that day.</summary>
		public bool IsWithdrawn(VDate day)
		{
			return !mDateOfWithDrawal.IsEmpty() && mDateOfWithDrawal <= day;
		}

		public void Dispose()
		{
		}
	}
}
