using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The stored data of an invoice allocation. The InvoiceAllocation objects of one allocation (the list's
	/// and its copies in the detail page) share one record, so what the detail page changes is what is saved.
	/// </summary>
	internal class InvoiceAllocationRecord : StoreRecord
	{
		public string mOidCompany = "";
		public string mOidPersonalAccount = "";
		public VDate mAllocationDate = new VDate();
		public string mOidFinancialYear = "";
		public bool mUnfinished = true;
		public bool mWithSubAccounts;
		public string mOidAssociation = "";
		public string mNote = "";
		public bool mDownPaymentRequest;
		/// <summary>The cash transaction or business invoice/voucher the payment/receipt comes from.</summary>
		public string mOidCashTransaction = "";
		public bool mAdjustmentsJournalized;
		/// <summary>The nominal-ledger posting of the settlement discounts and the currency gain or loss.</summary>
		public string mOidDiscountGainLossPosting = "";
		public InvoiceAllocationOpenItem mPaymentReceiptOpenItem;
		public List<InvoiceAllocationOpenItem> mAllocatedOpenItems = new List<InvoiceAllocationOpenItem>();
		public PersonalAccountAdjustmentTransaction mAdjustment;
		public decimal mUnauthorisedForeignDeduction;
		public decimal mForeignInterest;
	}
}
