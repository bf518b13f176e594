using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// An employee's severe-disability record as one view shows it: its root and one history slice, with the
	/// slice's validity. Saving keeps the history: the edited slice becomes a new version effective from now and
	/// the version it corrects stays, effective until now.
	/// </summary>
	public class EEDisability
	{
		private const string DOMAIN = "EEDisability";
		private DisabilityRoot mRoot = new DisabilityRoot();
		private DisabilityTP mHistory = new DisabilityTP();
		private VDate mValidFrom = new VDate("");
		private VDate mValidUntil = new VDate(VDate.MAXDATE);

		/// <summary>True after a failed save; the view then restarts from its last retrieved state.</summary>
		public bool Exc { get; set; }

		public EEDisability()
		{
		}

		public EEDisability(EEDisability other)
		{
			Assign(other);
		}

		public void Assign(EEDisability other)
		{
			mRoot = new DisabilityRoot(other.mRoot);
			mHistory = new DisabilityTP(other.mHistory);
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
			Exc = other.Exc;
		}

		/// <summary>The oid of the record (its root); empty while it is new.</summary>
		public ObjectID GetObjectID()
		{
			return mRoot.GetObjectID();
		}

		public bool IsNew()
		{
			return !mHistory.IsStored();
		}

		public DisabilityRoot GetRoot()
		{
			return mRoot;
		}

		public void SetRoot(DisabilityRoot root)
		{
			mRoot = new DisabilityRoot(root);
		}

		public DisabilityTP GetHistory()
		{
			return mHistory;
		}

		public void SetHistory(DisabilityTP history)
		{
			mHistory = new DisabilityTP(history);
		}

		/// <summary>The valid-from day as stored (empty for a new record).</summary>
		public VDate GetInternalValidFrom()
		{
			return mHistory.GetValidFrom();
		}

		/// <summary>The valid-from day as edited.</summary>
		public VDate GetValidFrom()
		{
			return new VDate(mValidFrom);
		}

		public void SetValidFrom(VDate validFrom)
		{
			mValidFrom = new VDate(validFrom);
		}

		/// <summary>The day before the next slice valid at the same moment, else the latest day.</summary>
		public VDate GetValidUntil()
		{
			return new VDate(mValidUntil);
		}

		public VDate GetEffectiveFrom()
		{
			return IsNew() ? new VDate("") : new VDate(mHistory.GetEffectiveFromMoment());
		}

		/// <summary>The day the slice was superseded, the latest day while it is current.</summary>
		public void GetEffectiveUntil(ref VDate effectiveUntil)
		{
			effectiveUntil = mHistory.IsCurrent() ? new VDate(VDate.MAXDATE) : new VDate(mHistory.GetEffectiveUntilMoment());
		}

		/// <summary>
		/// Stores the record: the root, and the slice as a new version effective from now; the stored version it
		/// corrects ends being effective now. Refused without employee or valid-from, for a second record of the same
		/// employee, or for a version already superseded.
		/// </summary>
		public void Commit()
		{
			try
			{
				EmployeeShort employee = mRoot.GetEmployeeShort();
				if (!employee.IsStored())
					throw new VException(DOMAIN, "Please choose an employee.", 1);
				if (mValidFrom.IsEmpty())
					throw new VException(DOMAIN, "Please enter the valid-from date.", 2);
				if (!mRoot.IsStored())
					CheckNoRecord(employee.GetStoreOid());
				DisabilityTP stored = mHistory.IsStored() ? ObjectStore.Get<DisabilityTP>(mHistory.GetStoreOid()) : null;
				if (stored != null && !stored.IsCurrent())
					throw new VException(DOMAIN, "A superseded version of the history can't be changed.", 7);
				DateTime now = DateTime.Now;
				now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
				ObjectStore.Commit(mRoot);
				var records = new List<StoreRecord>();
				if (stored != null)
				{
					stored.SetEffectiveUntil(now);
					records.Add(stored);
				}
				var version = new DisabilityTP(mHistory);
				version.SetNewVersion(mRoot.GetStoreOid(), mValidFrom, now);
				records.Add(version);
				ObjectStore.Commit(records.ToArray());
				mHistory = version;
				Exc = false;
			}
			catch (VException)
			{
				Exc = true;
				throw;
			}
		}

		/// <summary>Removes the record with its whole history.</summary>
		public void Delete()
		{
			if (!mRoot.IsStored())
				return;
			var records = new List<StoreRecord> { mRoot };
			records.AddRange(ObjectStore.GetAll<DisabilityTP>(t => t.GetOidRoot() == mRoot.GetStoreOid()));
			ObjectStore.Delete(records.ToArray());
		}

		/// <summary>
		/// The records of the filters' payroll company that pass any of the filters, each with its current slice
		/// valid today (else its first current slice), by personnel number unless the sort order says otherwise.
		/// </summary>
		public static List<EEDisability> GetActiveEEDisabilitys(List<EEDisabilityFilter> filters, Sortierung sortierung)
		{
			var result = new List<EEDisability>();
			VDate today = VDate.Today();
			List<DisabilityTP> slices = ObjectStore.GetAll<DisabilityTP>(t => t.IsCurrent());
			foreach (DisabilityRoot root in ObjectStore.GetAll<DisabilityRoot>())
			{
				List<DisabilityTP> current = slices.Where(t => t.GetOidRoot() == root.GetStoreOid()).OrderBy(t => t.GetValidFrom()).ToList();
				if (current.Count == 0)
					continue;
				EEDisability record = Make(root, current.LastOrDefault(t => t.GetValidFrom() <= today) ?? current[0], current);
				if (filters.Any(f => f.Matches(record)))
					result.Add(record);
			}
			result = result.OrderBy(r => r.GetRoot().GetEmployeeShort().GetPersonnelNumber()).ThenBy(r => r.mValidFrom).ToList();
			return sortierung == null ? result : sortierung.Apply(result, SortValue);
		}

		/// <summary>The current values: the slices of the record no correction has superseded, by valid-from.</summary>
		public static List<EEDisability> GetActiveEffectiveEEDisabilitysHistory(string oid)
		{
			return GetHistory(oid, t => t.IsCurrent());
		}

		/// <summary>The complete history: every version of every slice of the record, by entry.</summary>
		public static List<EEDisability> GetAllEEDisabilitysHistory(string oid)
		{
			return GetHistory(oid, t => true);
		}

		/// <summary>The slices of the record as they were entered at the end of that day.</summary>
		public static List<EEDisability> GetEffectiveEEDisabilitysHistory(string oid, VDate day)
		{
			DateTime moment = day.ToDateTime().AddDays(1).AddTicks(-1);
			return GetHistory(oid, t => t.IsEffectiveAt(moment));
		}

		/// <summary>
		/// New records for the copy of an employee: the reference employee's current slices still valid on that
		/// day, starting that day at the earliest. Refused when there is nothing to copy.
		/// </summary>
		public static List<EEDisability> GetDisabilitysForEmployeeCopy(string oidReferenceEmployee, DateTime day)
		{
			var result = new List<EEDisability>();
			foreach (DisabilityRoot root in ObjectStore.GetAll<DisabilityRoot>(r => r.GetOidEmployee() == oidReferenceEmployee))
			{
				foreach (EEDisability record in GetActiveEffectiveEEDisabilitysHistory(root.GetStoreOid()).Where(r => r.mValidUntil >= day))
				{
					var copy = new EEDisability();
					copy.mRoot = new DisabilityRoot(record.mRoot);
					copy.mRoot.ClearOid();
					copy.mHistory = new DisabilityTP(record.mHistory);
					copy.mHistory.SetNewVersion("", record.mValidFrom > day ? record.mValidFrom : new VDate(day), DateTime.MinValue);
					copy.mValidFrom = copy.mHistory.GetValidFrom();
					result.Add(copy);
				}
			}
			if (result.Count == 0)
				throw new VException(DOMAIN, "The reference employee has no severe-disability data to copy.", 3);
			return result;
		}

		/// <summary>
		/// A new record of the employee holding the employee's master data valid on that day (and the working
		/// time as default). Refused for an unknown employee or one who already has a record.
		/// </summary>
		public static EEDisability GetStructBeforeCreate(string oidEmployee, VDate day)
		{
			EmployeeShort employee = EmployeeShort.GetEmployeeShort(oidEmployee);
			if (employee == null)
				throw new VException(DOMAIN, "The employee does not exist.", 4);
			CheckNoRecord(oidEmployee);
			var record = new EEDisability();
			record.mRoot.SetEmployeeShort(employee);
			Employment employment = Employment.GetEmployment(oidEmployee, day);
			record.mHistory.FillMasterData(employee, employment);
			if (employment != null)
				record.mHistory.SetWorkingTime(employment.GetWorkingTime());
			return record;
		}

		private static void CheckNoRecord(string oidEmployee)
		{
			if (ObjectStore.GetAll<DisabilityRoot>(r => r.GetOidEmployee() == oidEmployee).Count > 0)
				throw new VException(DOMAIN, "The employee already has a severe-disability record.", 5);
		}

		private static List<EEDisability> GetHistory(string oid, Func<DisabilityTP, bool> match)
		{
			DisabilityRoot root = ObjectStore.Get<DisabilityRoot>(oid);
			if (root == null)
				return new List<EEDisability>();
			List<DisabilityTP> slices = ObjectStore.GetAll<DisabilityTP>(t => t.GetOidRoot() == oid);
			return slices.Where(match).OrderBy(t => t.GetValidFrom()).ThenBy(t => t.GetEffectiveFromMoment())
				.Select(t => Make(root, t, slices)).ToList();
		}

		/// <summary>The record of that slice, its valid-until taken from the slices valid at the moment it was entered.</summary>
		private static EEDisability Make(DisabilityRoot root, DisabilityTP slice, List<DisabilityTP> slices)
		{
			var record = new EEDisability();
			record.mRoot = new DisabilityRoot(root);
			record.mHistory = slice;
			record.mValidFrom = slice.GetValidFrom();
			foreach (DisabilityTP other in slices)
			{
				if (other.IsEffectiveAt(slice.GetEffectiveFromMoment()) && other.GetValidFrom() > slice.GetValidFrom()
					&& other.GetValidFrom().AddDay(-1) < record.mValidUntil)
					record.mValidUntil = other.GetValidFrom().AddDay(-1);
			}
			EmployeeShort employee = record.mRoot.GetEmployeeShort();
			slice.FillMasterData(employee, Employment.GetEmployment(employee.GetStoreOid(), slice.GetValidFrom()));
			return record;
		}

		private static IComparable SortValue(EEDisability record, string attribute)
		{
			EmployeeShort employee = record.mRoot.GetEmployeeShort();
			switch (attribute)
			{
				case "PersonnelNumber":
					return employee.GetPersonnelNumber();
				case "Surname":
					return employee.GetSurname() + ", " + employee.GetFirstname();
				case "ValidFrom":
					return record.mValidFrom;
				default:
					return null;
			}
		}
	}
}
