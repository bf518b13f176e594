using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// The kind of posting a preset is made for; it decides the tax-code list and the grid's NL behaviour.
	/// </summary>
	public enum TransactionPresetTypeEnum
	{
		Tpt_NL,
		Tpt_SalesInvoice,
		Tpt_PurchaseInvoice,
		Tpt_Cash,
		Tpt_Adjustment
	}
}
