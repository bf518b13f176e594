/*
 * Holds a stored advisor record: the company oid, code, name, phone and email. The static methods
 * read from ObjectStore, so each call returns new copies, and the copy constructor takes over
 * fields by reflection.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A person of the company who answers payees' questions about payments (the advisor named on a payment run).
	/// </summary>
	public class Advisor : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mCode = "";
		private string mName = "";
		private string mPhone = "";
		private string mEmail = "";

		public Advisor()
		{
		}

		public Advisor(Advisor other)
		{
			// Copies only the fields that typeof(Advisor) returns, which are its own fields and
			// any non-private inherited instance fields; private fields of base classes are not
			// copied. The strings are shared between both objects.
			foreach (System.Reflection.FieldInfo field in typeof(Advisor).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		public string ObjectID
		{
			// Returns the stored oid text.
			get { return mOid; }
		}

		public static Advisor GetAdvisor(string oid)
		{
			return ObjectStore.Get<Advisor>(oid);
		}

		/// <summary>The company's advisors whose code starts with the text.</summary>
		public static List<Advisor> GetAdvisors(AdvisorFilter filter, string code)
		{
			// With no filter or no company, advisors of every company match.
			string oidCompany = filter == null || filter.Company == null ? "" : filter.Company.ObjectID;
			// An empty code matches all codes; otherwise the prefix test ignores case, so "ab"
			// matches "ABC1".
			return ObjectStore.GetAll<Advisor>(a => (oidCompany.Length == 0 || a.mOidCompany == oidCompany)
				&& (string.IsNullOrEmpty(code) || a.mCode.StartsWith(code, StringComparison.OrdinalIgnoreCase)));
		}

		public string OidCompany
		{
			get { return mOidCompany; }
			set { mOidCompany = value; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Phone
		{
			get { return mPhone; }
			set { mPhone = value; }
		}

		public string Email
		{
			get { return mEmail; }
			set { mEmail = value; }
		}

		public void Dispose()
		{
		}
	}
}
