using System;

namespace BaseWrapper
{
	/// <summary>
	/// Phone, fax, e-mail and homepage of a company; kept inside the company record.
	/// </summary>
	public class ElectronicAddress : StoreRecord
	{
		private string mPhoneNumber = "";
		private string mFax = "";
		private string mEmail = "";
		private string mHomepage = "";

		public ElectronicAddress()
		{
		}

		public ElectronicAddress(ElectronicAddress other)
		{
			mPhoneNumber = other.mPhoneNumber;
			mFax = other.mFax;
			mEmail = other.mEmail;
			mHomepage = other.mHomepage;
		}

		public string PhoneNumber
		{
			get { return mPhoneNumber; }
		}

		public string Fax
		{
			get { return mFax; }
		}

		public string Email
		{
			get { return mEmail; }
		}

		public string Homepage
		{
			get { return mHomepage; }
		}
	}
}
