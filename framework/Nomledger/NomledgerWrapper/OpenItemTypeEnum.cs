using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// The type of an open item (invoice, credit note, payment, receipt, advance, ...), under the names the views use.
	/// </summary>
	public enum OpenItemTypeEnum
	{
		INVOICE,
		/// <summary>
		/// The customer invoice under the name that 015's open-item page uses: the same value. Each such second name
		/// stands right after its first one, so the names stay in order of value and Mono's Enum.ToString, by which the
		/// store writes an enum, answers INVOICE and CREDIT_NOTE as the seed and the stores hold them.
		/// </summary>
		eValue_Invoice = INVOICE,
		CREDIT_NOTE,
		/// <summary>The customer credit note under the name that 015's open-item page uses: the same value.</summary>
		eValue_CreditNote = CREDIT_NOTE,
		DEBET_OPEN_ITEM,
		CREDIT_OPEN_ITEM,
		OIT_DEBIT,
		OIT_CREDIT,
		RECEIVABLE_INVOICE,
		RECEIVABLE_CREDIT_NOTE,
		RECEIVABLE_INVOICE_EU_VAT,
		RECEIVABLE_CREDIT_NOTE_EU_VAT,
		PAYABLE_INVOICE,
		PAYABLE_CREDIT_NOTE,
		PAYABLE_INVOICE_EU_VAT,
		PAYABLE_CREDIT_NOTE_EU_VAT,
		OpenItemTypeSuppInvoice,
		OpenItemTypeSuppCreditNote,
		PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE,
		PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE,
		PERSONAL_ACCOUNT_PAYMENT_CREDIT_NOTE_OPEN_ITEM_TYPE,
		PERSONAL_ACCOUNT_INVOICE_DUNNING_OPEN_ITEM_TYPE,
		PERSONAL_ACCOUNT_DEPOSIT_OPEN_ITEM_TYPE,
		ADVANCE_PAYMENT_DIRECT_DEBIT,
		ADVANCE_PAYMENT_PAY_BY_CARD,
		ADVANCE_RECEIPT_BY_SECURED_INV,
		ADVANCE_RECEIPT_BY_UNSECURED_INV,
		ADVANCE_RECEIPT_CREDIT_NOTE,
		ADVANCE_RECEIPT_DIRECT_DEBIT,
		ADVANCE_RECEIPT_INVOICE,
		ADVANCE_RECEIPT_INVOICE_EU_VAT,
		ADVANCE_RECEIPT_PAYPAL,
		ADVANCE_RECEIPT_PAY_BY_CARD,
		ADVANCE_RECEIPT_STANDING_ORDER,
		INVOICE_TYPE_COUNTER_CHARGE_FOR_COMMERCIAL_BANKING,
		INVOICE_TYPE_COUNTER_CHARGE_FOR_PAYMENT_AND_EXPORT,
		INVOICE_TYPE_COUNTER_CHARGE_FOR_RETAIL_BANKING,
		INVOICE_TYPE_FOR_CARRIER_COMMISSION,
		INVOICE_TYPE_FOR_CLIENT_COMMISSION,
		INVOICE_TYPE_INVOICE_COMMISSION_PURCHASE,
		INVOICE_TYPE_INVOICE_COMMISSION_SALES,
		INVOICE_TYPE_INVOICE_COMMISSION_VOUCHER,
		INVOICE_TYPE_INVOICE_INCOMING,
		INVOICE_TYPE_INVOICE_OUTGOING,
		INVOICE_TYPE_INVOICE_OUTGOING_DEDUCTIBLE_SALARY,
		INVOICE_TYPE_MUNICIPAL_BUSINESS_TAX,
		INVOICE_TYPE_TAX_ADVANCE,
		eValue_Payment,
		eValue_Receipt,
		eValue_IntraVatInvoice,
		eValue_IntraVatCreditNote,
		eValue_Provision,
		eValue_CreditProvision,
		eValue_PossibleInvoice,
		eValue_PossibleCreditProvision,
		eValue_PossiblePayment,
		eValue_PossibleReceipt,
		eValue_FinYearAccrued,
		eValue_FinYearDeferral
	}
}
