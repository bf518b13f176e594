using System;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The selection of absences: the payroll company and, where set, personnel number, start of surname and of
	/// the absence key, a period the absence overlaps or only what lies after the journalized months, withdrawal
	/// cut-off day, deleted ones too, active or all employees, and the extended employee filter.
	/// </summary>
	public class EEAbsentTimeFilter
	{
		private string mOidPCompany = "";
		private int? mPnr;
		private string mSurname = "";
		private string mAbsentTimeKey = "";
		private VDate mFromDate = new VDate("");
		private VDate mUntilDate = new VDate("");
		private bool mAfterJournalized;
		private VDate mFixedDateOfWithDrawal = new VDate("");
		private bool mWithDeleted;
		private ListDisplayOfEmployeeEnum mListDisplayOfEmployeeEnum;
		private EmployeeExtendedFilter mExtendedFilter;

		public void SetOidPCompany(string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
		}

		public void SetPnr(int pnr)
		{
			mPnr = pnr;
		}

		public void ClearPnr()
		{
			mPnr = null;
		}

		public void SetSurname(string surname)
		{
			mSurname = surname ?? "";
		}

		public void SetAbsentTimeKey(string absentTimeKey)
		{
			mAbsentTimeKey = absentTimeKey ?? "";
		}

		public void SetFromDate(VDate day)
		{
			mFromDate = new VDate(day);
		}

		public void SetUntilDate(VDate day)
		{
			mUntilDate = new VDate(day);
		}

		/// <summary>Keeps only absences that end after the employee's journalized months.</summary>
		public void SetAfterJournalized(bool afterJournalized)
		{
			mAfterJournalized = afterJournalized;
		}

		/// <summary>Keeps only employees who had not left before that day (an empty day: no restriction).</summary>
		public void SetFixedDateOfWithDrawal(VDate day)
		{
			mFixedDateOfWithDrawal = new VDate(day);
		}

		public void SetWithDeleted(bool withDeleted)
		{
			mWithDeleted = withDeleted;
		}

		public void SetListDisplayOfEmployeeEnum(ListDisplayOfEmployeeEnum listDisplay)
		{
			mListDisplayOfEmployeeEnum = listDisplay;
		}

		public void SetExtendedFilter(EmployeeExtendedFilter extendedFilter)
		{
			mExtendedFilter = extendedFilter;
		}

		/// <summary>True when the absence passes every restriction set.</summary>
		public bool Matches(EEAbsentTime absence)
		{
			EEAbsentTimeRoot root = absence.GetRoot();
			EmployeeShort employee = root.GetEmployeeShort();
			VDate withdrawal = employee.GetDateOfWithDrawal();
			VDate until = absence.GetValidUntil().IsEmpty() ? VDate.MAXDATE : absence.GetValidUntil();
			return root.GetOidPCompany() == mOidPCompany
				&& (mPnr == null || employee.GetPersonnelNumber() == mPnr)
				&& StartsWith(employee.GetSurname(), mSurname)
				&& (mAbsentTimeKey.Trim().Length == 0 || StartsWith(GetKey(root.GetOidAbsentTime()), mAbsentTimeKey))
				&& (mFromDate.IsEmpty() || until >= mFromDate)
				&& (mUntilDate.IsEmpty() || absence.GetValidFrom() <= mUntilDate)
				&& (!mAfterJournalized || employee.GetJournalizedUntil().IsEmpty() || until > employee.GetJournalizedUntil())
				&& (mFixedDateOfWithDrawal.IsEmpty() || withdrawal.IsEmpty() || withdrawal >= mFixedDateOfWithDrawal)
				&& (mWithDeleted || !root.GetIsDeleted())
				&& (mListDisplayOfEmployeeEnum == ListDisplayOfEmployeeEnum.OVR || !employee.IsWithdrawn(VDate.Today()))
				&& (mExtendedFilter == null || mExtendedFilter.Matches(employee));
		}

		private static string GetKey(string oidAbsentTime)
		{
			AbsentTimeRoot type = ObjectStore.Get<AbsentTimeRoot>(oidAbsentTime);
			return type == null ? "" : type.GetAbsentTimeKey();
		}

		private static bool StartsWith(string value, string start)
		{
			return (value ?? "").StartsWith(start.Trim(), StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
