using System;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The selection of severe-disability records: the payroll company and, where set, personnel number, the
	/// start of surname, proof reference and ID card number, withdrawal cut-off day, person group and office.
	/// </summary>
	public class EEDisabilityFilter
	{
		private string mOidPCompany = "";
		private int? mPnr;
		private string mSurname = "";
		private VDate mFixedDateOfWithDrawal = new VDate("");
		private string mReferenceNoProof = "";
		private string mIdCardNumber = "";
		private PersonGroupDisabilityEnum? mPersonGroupDisability;
		private OfficeEnum? mIssueOfficeOfProof;

		public void SetOidPCompany(string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
		}

		public void SetPnr(int pnr)
		{
			mPnr = pnr;
		}

		public void SetSurname(string surname)
		{
			mSurname = surname ?? "";
		}

		/// <summary>Keeps only employees who had not left before that day (an empty day: no restriction).</summary>
		public void SetFixedDateOfWithDrawal(VDate day)
		{
			mFixedDateOfWithDrawal = new VDate(day);
		}

		public void SetReferenceNoProof(string referenceNoProof)
		{
			mReferenceNoProof = referenceNoProof ?? "";
		}

		public void SetIdCardNumber(string idCardNumber)
		{
			mIdCardNumber = idCardNumber ?? "";
		}

		public void SetPersonGroupDisability(PersonGroupDisabilityEnum personGroup)
		{
			mPersonGroupDisability = personGroup;
		}

		public void SetIssueOfficeOfProof(OfficeEnum office)
		{
			mIssueOfficeOfProof = office;
		}

		/// <summary>True when the record passes every restriction set.</summary>
		public bool Matches(EEDisability record)
		{
			EmployeeShort employee = record.GetRoot().GetEmployeeShort();
			DisabilityTP history = record.GetHistory();
			VDate withdrawal = employee.GetDateOfWithDrawal();
			return record.GetRoot().GetOidPCompany() == mOidPCompany
				&& (mPnr == null || employee.GetPersonnelNumber() == mPnr)
				&& StartsWith(employee.GetSurname(), mSurname)
				&& (mFixedDateOfWithDrawal.IsEmpty() || withdrawal.IsEmpty() || withdrawal >= mFixedDateOfWithDrawal)
				&& StartsWith(record.GetRoot().GetReferenceNoProof(), mReferenceNoProof)
				&& StartsWith(history.GetIdCardNumber(), mIdCardNumber)
				&& (mPersonGroupDisability == null || history.GetPersonGroupDisability() == mPersonGroupDisability)
				&& (mIssueOfficeOfProof == null || history.GetIssueOfficeOfProof() == mIssueOfficeOfProof);
		}

		private static bool StartsWith(string value, string start)
		{
			return (value ?? "").StartsWith(start.Trim(), StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
