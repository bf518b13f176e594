/*
 * Holds a payroll company's contact person: the contact data, the form of address and the type of
 * contact. Copying goes through Assign, which takes the oid along and builds a new Contact. The
 * BWBoInterface overload lets generic code call the same copy.
 */
using System;
using BaseWrapper;
using PersonnelGlobalWrapper;
using PersonnelWrapper;
namespace PersonnelCompassignmentWrapper
{
	/// <summary>A contact person of a payroll company.</summary>
	public class CompanyContact : StoreRecord, BWBoInterface, IDisposable
	{
		private Contact mContact = new Contact();
		private GlobalFormOfAddressEnum mContactFormOfAddress;
		private TypeOfContactEnum mTypeOfContact;

		public CompanyContact()
		{
		}

		public CompanyContact(CompanyContact other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(CompanyContact other)
		{
			mOid = other.mOid;
			// Builds a new Contact from the other's rather than sharing it. SetContact does the
			// same, while GetContact hands out the field itself.
			mContact = new Contact(other.mContact);
			mContactFormOfAddress = other.mContactFormOfAddress;
			mTypeOfContact = other.mTypeOfContact;
		}

		public Contact GetContact()
		{
			return mContact;
		}

		public void SetContact(Contact value)
		{
			mContact = new Contact(value);
		}

		public GlobalFormOfAddressEnum GetContactFormOfAddress()
		{
			return mContactFormOfAddress;
		}

		public void SetContactFormOfAddress(GlobalFormOfAddressEnum value)
		{
			mContactFormOfAddress = value;
		}

		public TypeOfContactEnum GetTypeOfContact()
		{
			return mTypeOfContact;
		}

		public void SetTypeOfContact(TypeOfContactEnum value)
		{
			mTypeOfContact = value;
		}

		/// <summary>Takes over the values of another contact.</summary>
		public void Assign(BWBoInterface other)
		{
			// The cast throws InvalidCastException when other is some other BWBoInterface type.
			Assign((CompanyContact)other);
		}

		public void Dispose()
		{
		}
	}
}
