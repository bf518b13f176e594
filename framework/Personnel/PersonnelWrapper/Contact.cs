/*
 * Holds a stored contact person: several text fields and the date of the last contact. Every text
 * setter turns null into an empty string, so the text getters return an empty text for an unset
 * value and never null. Assign and the copy constructor take over every field, the oid too, so a
 * copy that is committed replaces the same stored record.
 */
using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A contact person with the ways to reach them.</summary>
	public class Contact : StoreRecord, IDisposable
	{
		private string mContactPerson = "";
		private string mCity = "";
		private string mPhone = "";
		private string mFax = "";
		private string mEmail = "";
		private string mProfession = "";
		private VDate mDateOfLastContact = new VDate("");
		private string mComment = "";

		public Contact()
		{
		}

		public Contact(Contact other)
		{
			// Takes over every field, the oid too, so the copy stands for the same stored record
			// as other.
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(Contact other)
		{
			mOid = other.mOid;
			mContactPerson = other.mContactPerson;
			mCity = other.mCity;
			mPhone = other.mPhone;
			mFax = other.mFax;
			mEmail = other.mEmail;
			mProfession = other.mProfession;
			// A new VDate, so the two contacts never share one date object.
			mDateOfLastContact = new VDate(other.mDateOfLastContact);
			mComment = other.mComment;
		}

		public string GetContactPerson()
		{
			return mContactPerson;
		}

		public void SetContactPerson(string value)
		{
			// Null becomes "", which keeps the rule that the text fields are never null; the other
			// text setters do the same.
			mContactPerson = value ?? "";
		}

		public string GetCity()
		{
			return mCity;
		}

		public void SetCity(string value)
		{
			mCity = value ?? "";
		}

		public string GetPhone()
		{
			return mPhone;
		}

		public void SetPhone(string value)
		{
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

		public string GetEmail()
		{
			return mEmail;
		}

		public void SetEmail(string value)
		{
			mEmail = value ?? "";
		}

		public string GetProfession()
		{
			return mProfession;
		}

		public void SetProfession(string value)
		{
			mProfession = value ?? "";
		}

		public VDate GetDateOfLastContact()
		{
			// Returns the held VDate object itself, not a new one, unlike SetDateOfLastContact,
			// which stores a copy.
			return mDateOfLastContact;
		}

		public void SetDateOfLastContact(VDate value)
		{
			// Stores a new VDate built from value, so a later change to the caller's object leaves
			// this contact unchanged.
			mDateOfLastContact = new VDate(value);
		}

		public string GetComment()
		{
			return mComment;
		}

		public void SetComment(string value)
		{
			mComment = value ?? "";
		}


		/// <summary>
		/// Holds nothing to release.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
