/*
 * Controls a workflow document form for employee disability records. It owns an employee search
 * form and the string lists that states fill their combo boxes from, and hands them out through
 * getters. It keeps the oid and valid-from day of the record last retrieved, and reports whether
 * the current state is a valid list state. Disposal releases owned objects, then the base
 * controller, then the date.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using BaseWrapper;
using PComponents;
using PForms;
using PersonnelGui;
using VarCom10;
using PersonnelStringLists;
using PersonnelWrapper;
using PersonnelBosEEWrapper;

namespace VEEDisability
{
	public class EEDisabilityController : VPWfDocumentController
	{
		private TVEEDisabilityForm mForm;
		/// <summary>
		/// Readonly, so SetmVDate assigns into this one instance, which Dispose releases after the
		/// base controller.
		/// </summary>
		private readonly VDate mVDate;
		private TVEmployeeSearchForm mTVEmployeeSearchForm;
		private string mOid = "";
		private SexStringList mSexStringList;
		private PersonGroupDisabilityEnumStringList mPersonGroupDisabilityEnumStringList;
		private OfficeEnumStringList mOfficeEnumStringList;
		private WorkingTimeEnumStringList mWorkingTimeEnumStringList;

		/// <summary>
		/// Creates the employee search form and the string lists the states fill their combo boxes from.
		/// </summary>
		public EEDisabilityController(TVEEDisabilityForm form)
			: base(form)
		{
			mForm = form;
			mVDate = new VDate();
			mTVEmployeeSearchForm = new TVEmployeeSearchForm();
			mSexStringList = new SexStringList();
			mPersonGroupDisabilityEnumStringList = new PersonGroupDisabilityEnumStringList();
			mOfficeEnumStringList = new OfficeEnumStringList();
			mWorkingTimeEnumStringList = new WorkingTimeEnumStringList();
		}

		/// <summary>
		/// Keeps the valid-from day of the record last retrieved.
		/// </summary>
		public void SetmVDate(VDate aVDate)
		{
			mVDate.Assign(aVDate);
		}

		/// <summary>
		/// Keeps the oid of the record last retrieved.
		/// </summary>
		public void SetOid(string aOid)
		{
			mOid = aOid;
		}

		/// <summary>
		/// Replaces the caller's reference with a new sorting built from a temporary one holding an
		/// empty element list; the temporary is disposed when the using block ends.
		/// </summary>
		public static void GetSortierung(ref Sortierung aSortierung)
		{
			using (Sortierung lSortierung = new Sortierung())
			{
				lSortierung.SetSortierungElements(new List<SortierungElement>());
				aSortierung = new Sortierung(lSortierung);
			}
			return;
		}

		protected override void Dispose(bool disposing)
		{
			// The nested finally blocks let base disposal and mVDate disposal still run when an
			// earlier step throws.
			if(disposing){
				try {
					MyDispose();
				}
				finally {
					try {
						base.Dispose(disposing);
					}
					finally {
						mVDate.Dispose();
					}
				}
			} else {
				base.Dispose(disposing);
			}
		}

		private void MyDispose()
		{
			if (mTVEmployeeSearchForm != null)
			{
				mTVEmployeeSearchForm.Dispose();
			}
			if (mSexStringList != null)
			{
				mSexStringList.Dispose();
			}
			if (mPersonGroupDisabilityEnumStringList != null)
			{
				mPersonGroupDisabilityEnumStringList.Dispose();
			}
			if (mOfficeEnumStringList != null)
			{
				mOfficeEnumStringList.Dispose();
			}
		}

		public override bool IsCompanySelectionEnabled()
		{
			return true;
		}

		public bool IsHEEnabled()
		{
			// The id check runs before the cast, so the cast to EEDisabilityListState is reached
			// only for that state; a null or different state yields false.
			return mState != null && mState.GetId() == "EEDisabilityListState0" && ((EEDisabilityListState)mState).IsValid();
		}

		public TVEmployeeSearchForm GetEmployeeSearchForm()
		{
			return mTVEmployeeSearchForm;
		}

		public SexStringList GetSexStringList()
		{
			return mSexStringList;
		}

		public PersonGroupDisabilityEnumStringList GetPersonGroupDisabilityEnumStringList()
		{
			return mPersonGroupDisabilityEnumStringList;
		}

		public OfficeEnumStringList GetOfficeEnumStringList()
		{
			return mOfficeEnumStringList;
		}

		public WorkingTimeEnumStringList GetWorkingTimeEnumStringList()
		{
			return mWorkingTimeEnumStringList;
		}

	}
}
