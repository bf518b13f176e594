using System;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>A company assigned to a payroll company (by the oid of its root).</summary>
	public class AttributiveCompany : StoreRecord, IDisposable
	{
		private string mOidAttributiveCompany = "";

		public AttributiveCompany()
		{
		}

		public AttributiveCompany(AttributiveCompany other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(AttributiveCompany other)
		{
			mOid = other.mOid;
			mOidAttributiveCompany = other.mOidAttributiveCompany;
		}

		public string GetOidAttributiveCompany()
		{
			return mOidAttributiveCompany;
		}

		public void SetOidAttributiveCompany(string value)
		{
			mOidAttributiveCompany = value ?? "";
		}

		/// <summary>True while no company is assigned yet (a row just added).</summary>
		public bool IsNew()
		{
			return mOidAttributiveCompany.Length == 0;
		}

		public void Dispose()
		{
		}
	}
}
