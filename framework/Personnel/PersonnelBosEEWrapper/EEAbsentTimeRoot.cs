using System;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The root of an employee's absence: the employee, the absence type of the tax table and the deleted mark
	/// (absences are deleted logically); its versions are <see cref="EEAbsentTimeTP"/>. Copies keep its oid.
	/// </summary>
	public class EEAbsentTimeRoot : StoreRecord, IDisposable
	{
		private string mOidEmployee = "";
		private string mOidPCompany = "";
		private string mOidAbsentTime = "";
		private bool mIsDeleted;
		[NonSerialized]
		private EmployeeShort mEmployeeShort;

		public EEAbsentTimeRoot()
		{
		}

		public EEAbsentTimeRoot(EEAbsentTimeRoot other)
		{
			Assign(other);
		}

		public void Assign(EEAbsentTimeRoot other)
		{
			mOid = other.mOid;
			mOidEmployee = other.mOidEmployee;
			mOidPCompany = other.mOidPCompany;
			mOidAbsentTime = other.mOidAbsentTime;
			mIsDeleted = other.mIsDeleted;
			mEmployeeShort = other.mEmployeeShort;
		}

		/// <summary>Makes the root a new record (for the copy of another employee's absence).</summary>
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

		/// <summary>Links the absence to the employee and to the employee's payroll company.</summary>
		public void SetEmployeeShort(EmployeeShort employee)
		{
			mEmployeeShort = new EmployeeShort(employee);
			mOidEmployee = mEmployeeShort.GetStoreOid();
			mOidPCompany = mEmployeeShort.GetOidPCompany();
		}

		public string GetOidAbsentTime()
		{
			return mOidAbsentTime;
		}

		public void SetOidAbsentTime(string oidAbsentTime)
		{
			mOidAbsentTime = oidAbsentTime ?? "";
		}

		public bool GetIsDeleted()
		{
			return mIsDeleted;
		}

		internal void SetIsDeleted(bool isDeleted)
		{
			mIsDeleted = isDeleted;
		}

		public void Dispose()
		{
		}
	}
}
