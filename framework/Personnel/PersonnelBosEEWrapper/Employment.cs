using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using PersonnelGlobalWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// A slice of an employee's master data (sex, birth, domicile, occupation, working time) valid from a day
	/// until the next slice of the same employee; its root is the employee's <see cref="EmployeeShort"/>.
	/// </summary>
	public class Employment : StoreRecord
	{
		private string mOidEmployee = "";
		private VDate mValidFrom = new VDate("");
		private string mStdCompanyNumber = "";
		private SexEnum mSex;
		private VDate mDateOfBirth = new VDate("");
		private string mDomicile = "";
		private string mOccupationKey = "";
		private string mOccupationDesignation = "";
		private WorkingTimeEnum mWorkingTime;

		/// <summary>The slice of the employee valid on that day (the earliest one when the day lies before all), or null.</summary>
		public static Employment GetEmployment(string oidEmployee, VDate day)
		{
			List<Employment> slices = ObjectStore.GetAll<Employment>(e => e.mOidEmployee == oidEmployee)
				.OrderBy(e => e.mValidFrom).ToList();
			return slices.LastOrDefault(e => e.mValidFrom <= day) ?? slices.FirstOrDefault();
		}

		/// <summary>The current slices of the employees of a payroll company, by personnel number.</summary>
		public static List<Employment> GetEmployments(string oidPCompany, VDate day)
		{
			var result = new List<Employment>();
			foreach (EmployeeShort employee in EmployeeShort.GetEmployeeShorts(oidPCompany))
			{
				Employment slice = GetEmployment(employee.GetStoreOid(), day);
				if (slice != null)
					result.Add(slice);
			}
			return result;
		}

		public EmployeeShort GetRoot()
		{
			return EmployeeShort.GetEmployeeShort(mOidEmployee) ?? new EmployeeShort();
		}

		public VDate GetValidFrom()
		{
			return new VDate(mValidFrom);
		}

		public string GetStdCompanyNumber()
		{
			return mStdCompanyNumber;
		}

		public SexEnum GetSex()
		{
			return mSex;
		}

		public VDate GetDateOfBirth()
		{
			return new VDate(mDateOfBirth);
		}

		public string GetDomicile()
		{
			return mDomicile;
		}

		public string GetOccupationKey()
		{
			return mOccupationKey;
		}

		public string GetOccupationDesignation()
		{
			return mOccupationDesignation;
		}

		public WorkingTimeEnum GetWorkingTime()
		{
			return mWorkingTime;
		}
	}
}
