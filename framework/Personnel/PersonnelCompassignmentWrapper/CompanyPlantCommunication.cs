/*
 * Holds the phone, fax, e-mail and homepage of a company plant as non-null strings. Assign copies
 * all four and the oid, and the copy constructor runs it; Foundation copies its nested
 * communication record this way.
 */
using System;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>The phone, fax, e-mail and homepage of a company plant.</summary>
	public class CompanyPlantCommunication : StoreRecord, IDisposable
	{
		private string mPhone = "";
		private string mFax = "";
		private string mEMail = "";
		private string mHomepageURL = "";

		public CompanyPlantCommunication()
		{
		}

		public CompanyPlantCommunication(CompanyPlantCommunication other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(CompanyPlantCommunication other)
		{
			// Taking the oid means the copy stands for the same stored record.
			mOid = other.mOid;
			mPhone = other.mPhone;
			mFax = other.mFax;
			mEMail = other.mEMail;
			mHomepageURL = other.mHomepageURL;
		}

		public string GetPhone()
		{
			return mPhone;
		}

		public void SetPhone(string value)
		{
			// Null becomes an empty string, as in the other setters.
			mPhone = value ?? "";
		}

		public string GetFax()
		{
			return mFax;
		}

		public void SetFax(string value)
		{
			mFax = value ?? "";
		}

		public string GetEMail()
		{
			return mEMail;
		}

		public void SetEMail(string value)
		{
			mEMail = value ?? "";
		}

		public string GetHomepageURL()
		{
			return mHomepageURL;
		}

		public void SetHomepageURL(string value)
		{
			mHomepageURL = value ?? "";
		}


		public void Dispose()
		{
		}
	}
}
