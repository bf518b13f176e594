using System;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The root of an employee's severe-disability record: the employee and the proof's reference number,
	/// which stay the same over all history slices (<see cref="DisabilityTP"/>). Copies keep its oid.
	/// </summary>
	public class DisabilityRoot : StoreRecord
	{
		private string mOidEmployee = "";
		private string mOidPCompany = "";
		private string mReferenceNoProof = "";
		[NonSerialized]
		private EmployeeShort mEmployeeShort;

		public DisabilityRoot()
		{
		}

		public DisabilityRoot(DisabilityRoot other)
		{
			mOid = other.mOid;
			mOidEmployee = other.mOidEmployee;
			mOidPCompany = other.mOidPCompany;
			mReferenceNoProof = other.mReferenceNoProof;
			mEmployeeShort = other.mEmployeeShort;
		}

		/// <summary>Makes the root a new record (for the copy of another employee's record).</summary>
		internal void ClearOid()
		{
			mOid = "";
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public string GetOidEmployee()
		{
			return mOidEmployee;
		}

		public string GetOidPCompany()
		{
			return mOidPCompany;
		}

		/// <summary>The employee (an empty one while none is chosen).</summary>
		public EmployeeShort GetEmployeeShort()
		{
			if (mEmployeeShort == null)
				mEmployeeShort = EmployeeShort.GetEmployeeShort(mOidEmployee) ?? new EmployeeShort();
			return mEmployeeShort;
		}

		/// <summary>Links the record to the employee and to the employee's payroll company.</summary>
		public void SetEmployeeShort(EmployeeShort employee)
		{
			mEmployeeShort = new EmployeeShort(employee);
			mOidEmployee = mEmployeeShort.GetStoreOid();
			mOidPCompany = mEmployeeShort.GetOidPCompany();
		}

		public string GetReferenceNoProof()
		{
			return mReferenceNoProof;
		}

		public void SetReferenceNoProof(string referenceNoProof)
		{
			mReferenceNoProof = referenceNoProof ?? "";
		}
	}
}
