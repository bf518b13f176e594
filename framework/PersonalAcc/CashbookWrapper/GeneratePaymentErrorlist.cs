/*
 * Holds one entry of a payment proposal's error list: the personal account's ids, codes, address
 * and control account, the currency code, the reference and sequence numbers, and a
 * GeneratePaymentErrormessageEnum saying why the item could not be paid. Every property reads or
 * writes its field directly, with no checks or conversion. The copy constructor duplicates an
 * entry through reflection.
 */
using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// An entry of a proposal's error list: an open item (or payee) that could not be paid, and why.
	/// </summary>
	public class GeneratePaymentErrorlist : StoreRecord, IDisposable
	{
		/// <summary>
		/// The string fields start as "". The property setters store any value as given, null
		/// included.
		/// </summary>
		private string mOidPersonalAccount = "";
		private string mPersonalAccountCode = "";
		private string mPersonalAccountAssociationName = "";
		private string mPersonalAccountAssociationCode = "";
		private string mPersonalAccountShortAddress = "";
		private string mPersonalAccountName = "";
		private string mPersonalAccountPostcode = "";
		private string mPersonalAccountTown = "";
		private string mPersonalAccountCountryCode = "";
		private string mPersonalAccountControlAccountCode = "";
		private string mPersonalAccountControlAccountShortName = "";
		private string mCurrencyCode = "";
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		/// <summary>
		/// Until Message is set, it holds the enum's default (zero) value.
		/// </summary>
		private GeneratePaymentErrormessageEnum mMessage;
		public GeneratePaymentErrorlist()
		{
		}

		public GeneratePaymentErrorlist(GeneratePaymentErrorlist other)
		{
			// Copies every non-public instance field reflection reports for this type. The fields
			// declared here are all strings and one enum, so the copy shares no changeable object
			// with other.
			foreach (System.Reflection.FieldInfo field in typeof(GeneratePaymentErrorlist).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		/// <summary>
		/// This and the following properties pass straight through to their backing fields.
		/// </summary>
		public string OidPersonalAccount
		{
			get { return mOidPersonalAccount; }
			set { mOidPersonalAccount = value; }
		}

		public string PersonalAccountCode
		{
			get { return mPersonalAccountCode; }
			set { mPersonalAccountCode = value; }
		}

		public string PersonalAccountAssociationName
		{
			get { return mPersonalAccountAssociationName; }
			set { mPersonalAccountAssociationName = value; }
		}

		public string PersonalAccountAssociationCode
		{
			get { return mPersonalAccountAssociationCode; }
			set { mPersonalAccountAssociationCode = value; }
		}

		public string PersonalAccountShortAddress
		{
			get { return mPersonalAccountShortAddress; }
			set { mPersonalAccountShortAddress = value; }
		}

		public string PersonalAccountName
		{
			get { return mPersonalAccountName; }
			set { mPersonalAccountName = value; }
		}

		public string PersonalAccountPostcode
		{
			get { return mPersonalAccountPostcode; }
			set { mPersonalAccountPostcode = value; }
		}

		public string PersonalAccountTown
		{
			get { return mPersonalAccountTown; }
			set { mPersonalAccountTown = value; }
		}

		public string PersonalAccountCountryCode
		{
			get { return mPersonalAccountCountryCode; }
			set { mPersonalAccountCountryCode = value; }
		}

		public string PersonalAccountControlAccountCode
		{
			get { return mPersonalAccountControlAccountCode; }
			set { mPersonalAccountControlAccountCode = value; }
		}

		public string PersonalAccountControlAccountShortName
		{
			get { return mPersonalAccountControlAccountShortName; }
			set { mPersonalAccountControlAccountShortName = value; }
		}

		public string CurrencyCode
		{
			get { return mCurrencyCode; }
			set { mCurrencyCode = value; }
		}

		public string ReferenceNumber
		{
			get { return mReferenceNumber; }
			set { mReferenceNumber = value; }
		}

		public string SequenceNumber
		{
			get { return mSequenceNumber; }
			set { mSequenceNumber = value; }
		}

		/// <summary>
		/// The reason this entry is on the error list.
		/// </summary>
		public GeneratePaymentErrormessageEnum Message
		{
			get { return mMessage; }
			set { mMessage = value; }
		}
		/// <summary>
		/// Holds no resources, so Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
