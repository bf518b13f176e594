using System;
using System.Collections.Generic;
using BaseWrapper;
using PForms;
using PersonnelGui;
using PersonnelWrapper;
using VarCom10;

namespace VEEAbsentTime
{
	/// <summary>
	/// The controller of the absence view: its search and pre-values forms, the record last retrieved (oid,
	/// dates, absence type, personnel number) and the rules that follow from the absence key.
	/// </summary>
	public class EEAbsentTimeController : VPWfDocumentController
	{
		private readonly VDate mVDate = new VDate("");
		private readonly VDate mUntilVDate = new VDate("");
		private ObjectID mOid = new ObjectID();
		private string mOidAbsentTime = "";
		private int mPersonnelnumber;
		private TVEmployeeSearchForm mEmployeeSearchForm;
		private TVAbsentTimeSearchForm mAbsentTimeSearchForm;
		private TVEEAbsentTimePreValuesForm mPreValuesForm;

		public EEAbsentTimeController(TVEEAbsentTimeForm form)
			: base(form)
		{
			mEmployeeSearchForm = new TVEmployeeSearchForm();
			mAbsentTimeSearchForm = new TVAbsentTimeSearchForm();
			mPreValuesForm = new TVEEAbsentTimePreValuesForm();
		}

		/// <summary>Always replaces aSortierung with a sort order without keys (the query's own order).</summary>
		public static void GetSortierung(ref Sortierung aSortierung)
		{
			aSortierung = new Sortierung();
			aSortierung.SetSortierungElements(new List<SortierungElement>());
		}

		public override bool IsCompanySelectionEnabled()
		{
			return true;
		}

		/// <summary>Current values and complete history need a stored absence selected in the list.</summary>
		public bool IsHEEnabled()
		{
			EEAbsentTimeCBListState list = mState as EEAbsentTimeCBListState;
			return list != null && list.IsValid() && !list.IsNew();
		}

		public TVEmployeeSearchForm GetEmployeeSearchForm()
		{
			return mEmployeeSearchForm;
		}

		public TVAbsentTimeSearchForm GetAbsentTimeSearchForm()
		{
			return mAbsentTimeSearchForm;
		}

		public TVEEAbsentTimePreValuesForm GetPreValuesForm()
		{
			return mPreValuesForm;
		}

		/// <summary>Asks for the default values of new rows.</summary>
		public void ShowPreValuesForm()
		{
			mPreValuesForm.ShowForm(GetCurrentCompany().ObjectID);
		}

		public void SetmVDate(VDate aVDate)
		{
			mVDate.Assign(aVDate);
		}

		public void SetUntilVDate(VDate aVDate)
		{
			mUntilVDate.Assign(aVDate);
		}

		public void SetOid(ObjectID aOid)
		{
			mOid = new ObjectID(aOid);
		}

		public ObjectID GetOid()
		{
			return mOid;
		}

		public void SetOidAbsentTime(string aOidAbsentTime)
		{
			mOidAbsentTime = aOidAbsentTime ?? "";
		}

		public void SetPersonnelnumber(int aPersonnelnumber)
		{
			mPersonnelnumber = aPersonnelnumber;
		}

		/// <summary>True when an absence with that key keeps an expected birth date.</summary>
		public bool IsDueDateAbsentTime(string aAbsentTimeKey)
		{
			foreach (AbsentTime lAbsentTime in AbsentTime.GetAbsentTimes(new VDate("")))
			{
				if (lAbsentTime.GetRoot().GetAbsentTimeKey() == aAbsentTimeKey)
					return lAbsentTime.GetRoot().IsDueDateAbsentTime();
			}
			return false;
		}

		/// <summary>The type of birth of an absence with an expected birth date (none for other absences).</summary>
		public TypeOfBirthEnum GetTypeOfBirth(string aAbsentTimeKey, bool aEarly, bool aMulti)
		{
			if (aAbsentTimeKey != "M" && !IsDueDateAbsentTime(aAbsentTimeKey))
				return TypeOfBirthEnum.None;
			if (aEarly)
				return aMulti ? TypeOfBirthEnum.EarlyMultiple : TypeOfBirthEnum.Early;
			return aMulti ? TypeOfBirthEnum.Multiple : TypeOfBirthEnum.Normal;
		}

		/// <summary>True for an early birth.</summary>
		public bool SetEarly(TypeOfBirthEnum aTypeOfBirth)
		{
			return aTypeOfBirth == TypeOfBirthEnum.Early || aTypeOfBirth == TypeOfBirthEnum.EarlyMultiple;
		}

		/// <summary>True for a multiple birth.</summary>
		public bool SetMulti(TypeOfBirthEnum aTypeOfBirth)
		{
			return aTypeOfBirth == TypeOfBirthEnum.Multiple || aTypeOfBirth == TypeOfBirthEnum.EarlyMultiple;
		}

		/// <summary>A new row takes the default values of the pre-values form.</summary>
		public override void Create()
		{
			base.Create();
			EEAbsentTimeCBListState lList = mState as EEAbsentTimeCBListState;
			if (lList != null && lList.IsNew())
			{
				lList.SetPreValues();
				lList.FillData();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mEmployeeSearchForm.Dispose();
				mAbsentTimeSearchForm.Dispose();
				mPreValuesForm.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
