using System;
using System.Collections.Generic;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A reason text of the company (why a payment is refused or reduced) that payment runs print on their lines and advices.
	/// </summary>
	public class RefusalReason : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private RefusalTypeEnum mType;
		private string mCode = "";
		private string mText = "";

		public RefusalReason()
		{
		}

		public RefusalReason(RefusalReason other)
		{
			foreach (System.Reflection.FieldInfo field in typeof(RefusalReason).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public static RefusalReason GetRefusalReason(string oid)
		{
			return ObjectStore.Get<RefusalReason>(oid);
		}

		/// <summary>The company's reasons of the type, by code.</summary>
		public static List<RefusalReason> GetRefusalReasons(CompanyShort company, RefusalTypeEnum type)
		{
			string oidCompany = company == null ? "" : company.ObjectID;
			List<RefusalReason> reasons = ObjectStore.GetAll<RefusalReason>(r => r.mOidCompany == oidCompany && r.mType == type);
			reasons.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
			return reasons;
		}

		public string OidCompany
		{
			get { return mOidCompany; }
			set { mOidCompany = value; }
		}

		public RefusalTypeEnum Type
		{
			get { return mType; }
			set { mType = value; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string Text
		{
			get { return mText; }
			set { mText = value; }
		}

		public void Dispose()
		{
		}
	}
}
