using System;

namespace CashbookWrapper
{
	/// <summary>
	/// How the payment proposal list is printed: sorting (by short address, open items by a key), what is printed
	/// (address, running amount, tax codes, account notes, terms of payment, construction withholding tax), only
	/// totals per recipient, and page breaks per payment or bank account.
	/// </summary>
	public class PaymentProposalPrintOption : IDisposable
	{
		private bool mSortByShortAddress;
		private string mSortOIEnums = "";
		private bool mPrintAddress;
		private bool mPrintRunningAmount;
		private bool mPagebreakPerPayment;
		private bool mOnlyTotalPerRecipient;
		private bool mPrintTaxCodes;
		private bool mPrintAccountNotes;
		private bool mPrintTermsOfPayment;
		private bool mPagebreakPerBankAccount;
		private bool mConstructionWithholdingTax;

		public void SetSortByShortAddress(bool value) { mSortByShortAddress = value; }
		public bool GetSortByShortAddress() { return mSortByShortAddress; }
		public void SetSortOIEnums(string value) { mSortOIEnums = value ?? ""; }
		public string GetSortOIEnums() { return mSortOIEnums; }
		public void SetPrintAddress(bool value) { mPrintAddress = value; }
		public bool GetPrintAddress() { return mPrintAddress; }
		public void SetPrintRunningAmount(bool value) { mPrintRunningAmount = value; }
		public bool GetPrintRunningAmount() { return mPrintRunningAmount; }
		public void SetPagebreakPerPayment(bool value) { mPagebreakPerPayment = value; }
		public bool GetPagebreakPerPayment() { return mPagebreakPerPayment; }
		public void SetOnlyTotalPerRecipient(bool value) { mOnlyTotalPerRecipient = value; }
		public bool GetOnlyTotalPerRecipient() { return mOnlyTotalPerRecipient; }
		public void SetPrintTaxCodes(bool value) { mPrintTaxCodes = value; }
		public bool GetPrintTaxCodes() { return mPrintTaxCodes; }
		public void SetPrintAccountNotes(bool value) { mPrintAccountNotes = value; }
		public bool GetPrintAccountNotes() { return mPrintAccountNotes; }
		public void SetPrintTermsOfPayment(bool value) { mPrintTermsOfPayment = value; }
		public bool GetPrintTermsOfPayment() { return mPrintTermsOfPayment; }
		public void SetPagebreakPerBankAccount(bool value) { mPagebreakPerBankAccount = value; }
		public bool GetPagebreakPerBankAccount() { return mPagebreakPerBankAccount; }
		public void SetConstructionWithholdingTax(bool value) { mConstructionWithholdingTax = value; }
		public bool GetConstructionWithholdingTax() { return mConstructionWithholdingTax; }

		public void Dispose()
		{
		}
	}
}
