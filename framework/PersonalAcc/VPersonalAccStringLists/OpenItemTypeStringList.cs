/*
 * Gives each OpenItemTypeEnum value used for open items its display name, as a VEnumStringList
 * filled in the constructor. The generic invoice and credit-note values, the personal-account
 * payment, receipt, dunning and deposit types, and the customer and supplier variants are all
 * separate enum values, and each has its own name.
 */
using System;
using VarCom10;
using PersonalAccWrapper;
using NomledgerWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The open-item types by name.
	/// </summary>
	public class OpenItemTypeStringList : VEnumStringList<OpenItemTypeEnum>
	{
		public OpenItemTypeStringList()
		{
			Add("Invoice", OpenItemTypeEnum.INVOICE);
			Add("Credit note", OpenItemTypeEnum.CREDIT_NOTE);
			// These five values are the personal-account types of open item.
			Add("Payment", OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE);
			Add("Receipt", OpenItemTypeEnum.PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE);
			Add("Payment credit note", OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_CREDIT_NOTE_OPEN_ITEM_TYPE);
			Add("Dunning invoice", OpenItemTypeEnum.PERSONAL_ACCOUNT_INVOICE_DUNNING_OPEN_ITEM_TYPE);
			Add("Deposit", OpenItemTypeEnum.PERSONAL_ACCOUNT_DEPOSIT_OPEN_ITEM_TYPE);
			Add("Debit open item", OpenItemTypeEnum.DEBET_OPEN_ITEM);
			Add("Credit open item", OpenItemTypeEnum.CREDIT_OPEN_ITEM);
			// The supplier and customer invoice and credit-note types are separate values from
			// INVOICE and CREDIT_NOTE above.
			Add("Supplier invoice", OpenItemTypeEnum.OpenItemTypeSuppInvoice);
			Add("Supplier credit note", OpenItemTypeEnum.OpenItemTypeSuppCreditNote);
			Add("Customer invoice", OpenItemTypeEnum.RECEIVABLE_INVOICE);
			Add("Customer credit note", OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE);
			Add("Advance receipt invoice", OpenItemTypeEnum.ADVANCE_RECEIPT_INVOICE);
			Add("Outgoing invoice", OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING);
			Add("Incoming invoice", OpenItemTypeEnum.INVOICE_TYPE_INVOICE_INCOMING);
		}
	}
}
