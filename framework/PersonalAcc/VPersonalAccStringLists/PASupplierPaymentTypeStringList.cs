/*
 * Pairs the payment types offered for a supplier with their display texts, in the order they are
 * added. It holds the full payment type list without payment by slip.
 */
using System;
using VarCom10;
using FrameworkWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The payment types of a supplier.
	/// </summary>
	public class PASupplierPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public PASupplierPaymentTypeStringList()
		{
			Add("", PaymentTypeEnum.PaymentTypeUNDEF);
			Add("Transfer", PaymentTypeEnum.TOA_Payment);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Cash ledger", PaymentTypeEnum.eValue_CashLedger);
			Add("Exemption", PaymentTypeEnum.eValue_Exemption);
		}
	}
}
