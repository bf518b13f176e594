using System;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>The part of a payroll company that has no history: its key and the consolidation data.</summary>
	public class PCompanyRoot : StoreRecord, IDisposable
	{
		private string mPCompanyKey = "";
		private bool mIsMultiple;
		private bool mIsSuperordinatedForConsolidation;
		private string mOidSuperordinatedCompanyForConsolidation = "";
		private string mOidCompany = "";

		public PCompanyRoot()
		{
		}

		public PCompanyRoot(PCompanyRoot other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(PCompanyRoot other)
		{
			mOid = other.mOid;
			mPCompanyKey = other.mPCompanyKey;
			mIsMultiple = other.mIsMultiple;
			mIsSuperordinatedForConsolidation = other.mIsSuperordinatedForConsolidation;
			mOidSuperordinatedCompanyForConsolidation = other.mOidSuperordinatedCompanyForConsolidation;
			mOidCompany = other.mOidCompany;
		}

		public string GetPCompanyKey()
		{
			return mPCompanyKey;
		}

		public void SetPCompanyKey(string value)
		{
			mPCompanyKey = value ?? "";
		}

		public bool GetIsMultiple()
		{
			return mIsMultiple;
		}

		public void SetIsMultiple(bool value)
		{
			mIsMultiple = value;
		}

		public bool GetIsSuperordinatedForConsolidation()
		{
			return mIsSuperordinatedForConsolidation;
		}

		public void SetIsSuperordinatedForConsolidation(bool value)
		{
			mIsSuperordinatedForConsolidation = value;
		}

		public string GetOidSuperordinatedCompanyForConsolidation()
		{
			return mOidSuperordinatedCompanyForConsolidation;
		}

		public void SetOidSuperordinatedCompanyForConsolidation(string value)
		{
			mOidSuperordinatedCompanyForConsolidation = value ?? "";
		}

		public string GetOidCompany()
		{
			return mOidCompany;
		}

		public void SetOidCompany(string value)
		{
			mOidCompany = value ?? "";
		}

		/// <summary>The oid of the root, which all history slices of the company name.</summary>
		public string GetObjectID()
		{
			return mOid;
		}

		public void Dispose()
		{
		}
	}
}
