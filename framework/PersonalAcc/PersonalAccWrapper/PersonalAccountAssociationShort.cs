/*
 * Stores an association's code, its name and its member account oids as one ';'-separated string.
 * Associations are fetched from ObjectStore either directly by oid or by scanning all of them for
 * a member account. Membership is tested by splitting that string again on each check.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// An association of personal accounts (a group account with its sub-accounts).
	/// </summary>
	public class PersonalAccountAssociationShort : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mName = "";
		/// <summary>The oids of the member accounts, separated by ';'.</summary>
		private string mOidPersonalAccounts = "";

		public PersonalAccountAssociationShort()
		{
		}

		public PersonalAccountAssociationShort(PersonalAccountAssociationShort other)
		{
			// A null source leaves a record with empty oid, code, name and member list.
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mName = other.mName;
			mOidPersonalAccounts = other.mOidPersonalAccounts;
		}

		/// <summary>The associations a personal account belongs to.</summary>
		public static List<PersonalAccountAssociationShort> GetAssociations(ObjectID oidPersonalAccount)
		{
			// A null account becomes "", which HasMember always rejects, so the result is then an
			// empty list.
			string oid = oidPersonalAccount == null ? "" : oidPersonalAccount.ToString();
			return ObjectStore.GetAll<PersonalAccountAssociationShort>(a => a.HasMember(oid));
		}

		public static PersonalAccountAssociationShort GetAssociation(string oid)
		{
			return ObjectStore.Get<PersonalAccountAssociationShort>(oid);
		}

		public bool HasMember(string oidPersonalAccount)
		{
			// Matches whole tokens only: with "A1;B2", "B2" is a member but "B" is not, and an
			// empty oid never matches even when the list holds an empty token, as in "A1;;B2".
			return oidPersonalAccount.Length != 0 && Array.IndexOf(mOidPersonalAccounts.Split(';'), oidPersonalAccount) >= 0;
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public VString GetCode()
		{
			return new VString(mCode);
		}

		public VString GetName()
		{
			return new VString(mName);
		}

		public void Dispose()
		{
		}
	}
}
