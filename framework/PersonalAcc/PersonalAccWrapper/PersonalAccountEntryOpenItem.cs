/*
 * Holds the data an open item is created with: dates, term of payment, payment type, an optional
 * one-off address, customer or supplier data, the first open item, details, a note and analysis
 * codes. The optional parts use null to mean absent and come with Has and Clear methods. The term
 * of payment uses an empty oid string in the same way. Values go in and out through new instances
 * built by each type's constructor. The analysis-code list is always copied, so no caller shares
 * it with the record.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper.personalacc;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The open item of a personal-account entry as it is created (a remainder open item): dates, term,
	/// payment type, address and the customer's or supplier's data (kept inline in its RemainderOpenItem).
	/// </summary>
	public class PersonalAccountEntryOpenItem : StoreRecord, IDisposable
	{
		private VDate mInvoiceValueDate = new VDate();
		private VDate mDueDate = new VDate();
		private string mOidTermOfPayment = "";
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;
		/// <summary>
		/// Null means no one-off address; HasOneOffAddress tests exactly this.
		/// </summary>
		private PersonalAccountAddress mOneOffAddress;
		private CustomerSpecificData mCustomerSpecificData;
		private SupplierSpecificData mSupplierSpecificData;
		private OpenItemData mFirstOpenItem = new OpenItemData();
		private VDate mWithholdToDate = new VDate();
		private string mDetails = "";
		private string mOpenItemNote = "";
		private List<string> mAnalysisCodes = new List<string>();

		public PersonalAccountEntryOpenItem()
		{
		}

		public PersonalAccountEntryOpenItem(PersonalAccountEntryOpenItem other)
		{
			RecordCopy.CopyFields(other, this);
			// Gives the new record its own list of analysis codes, so adding a code to one record
			// does not change the other.
			if (other != null)
				mAnalysisCodes = new List<string>(other.mAnalysisCodes);
		}

		public VDate GetInvoiceValueDate() { return new VDate(mInvoiceValueDate); }
		public void SetInvoiceValueDate(VDate date) { mInvoiceValueDate = new VDate(date); }
		public VDate GetDueDate() { return new VDate(mDueDate); }
		public void SetDueDate(VDate date) { mDueDate = new VDate(date); }
		/// <summary>
		/// An empty oid string means no term of payment is set.
		/// </summary>
		public bool HasOidTermOfPayment() { return mOidTermOfPayment.Length != 0; }
		public string GetOidTermOfPayment() { return mOidTermOfPayment; }
		/// <summary>
		/// Passing null clears the term, the same as calling ClearOidTermOfPayment.
		/// </summary>
		public void SetOidTermOfPayment(ObjectID oid) { mOidTermOfPayment = oid == null ? "" : oid.ToString(); }
		public void ClearOidTermOfPayment() { mOidTermOfPayment = ""; }
		public PaymentTypeEnum GetPaymentType() { return mPaymentType; }
		public void SetPaymentType(PaymentTypeEnum type) { mPaymentType = type; }
		public bool HasOneOffAddress() { return mOneOffAddress != null; }
		/// <summary>
		/// Call HasOneOffAddress first, since the field is null when no address is set.
		/// </summary>
		public PersonalAccountAddress GetOneOffAddress() { return new PersonalAccountAddress(mOneOffAddress); }
		/// <summary>
		/// Passing null removes the address, the same as calling ClearOneOffAddress.
		/// </summary>
		public void SetOneOffAddress(PersonalAccountAddress address) { mOneOffAddress = address == null ? null : new PersonalAccountAddress(address); }
		public void ClearOneOffAddress() { mOneOffAddress = null; }
		public bool HasCustomerSpecificData() { return mCustomerSpecificData != null; }
		/// <summary>
		/// Check HasCustomerSpecificData first; the field is null when the open item has no
		/// customer data.
		/// </summary>
		public CustomerSpecificData GetCustomerSpecificData() { return new CustomerSpecificData(mCustomerSpecificData); }
		/// <summary>
		/// Null removes the customer data; the supplier setter below follows the same rule.
		/// </summary>
		public void SetCustomerSpecificData(CustomerSpecificData data) { mCustomerSpecificData = data == null ? null : new CustomerSpecificData(data); }
		public bool HasSupplierSpecificData() { return mSupplierSpecificData != null; }
		public SupplierSpecificData GetSupplierSpecificData() { return new SupplierSpecificData(mSupplierSpecificData); }
		public void SetSupplierSpecificData(SupplierSpecificData data) { mSupplierSpecificData = data == null ? null : new SupplierSpecificData(data); }
		public OpenItemData GetFirstOpenItem() { return new OpenItemData(mFirstOpenItem); }
		public void SetFirstOpenItem(OpenItemData data) { mFirstOpenItem = new OpenItemData(data); }
		public VDate GetWithholdToDate() { return new VDate(mWithholdToDate); }
		public void SetWithholdToDate(VDate date) { mWithholdToDate = new VDate(date); }
		public VString GetDetails() { return new VString(mDetails); }
		/// <summary>
		/// A null value stores empty text, so the field is never null.
		/// </summary>
		public void SetDetails(VString details) { mDetails = details ?? ""; }
		public VString GetOpenItemNote() { return new VString(mOpenItemNote); }
		/// <summary>
		/// Null is stored as empty text, as for the details.
		/// </summary>
		public void SetOpenItemNote(VString note) { mOpenItemNote = note ?? ""; }
		/// <summary>
		/// Returns a new list, so a caller that changes it leaves the stored codes as they were.
		/// </summary>
		public List<string> GetAnalysisCodes() { return new List<string>(mAnalysisCodes); }
		/// <summary>
		/// Null stores an empty list, so GetAnalysisCodes never returns null.
		/// </summary>
		public void SetAnalysisCodes(List<string> codes) { mAnalysisCodes = codes == null ? new List<string>() : new List<string>(codes); }

		public void Dispose()
		{
		}
	}
}
