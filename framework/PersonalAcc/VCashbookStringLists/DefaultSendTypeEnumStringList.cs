using System;
using CashbookWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// How remittance advices are sent by default.
	/// </summary>
	public class DefaultSendTypeEnumStringList : VEnumStringList<RemittanceTypeEnum>
	{
		public DefaultSendTypeEnumStringList()
		{
			Add("Letter", RemittanceTypeEnum.RTE_LETTER);
			Add("E-mail", RemittanceTypeEnum.RTE_EMAIL);
			Add("Fax", RemittanceTypeEnum.RTE_FAX);
		}
	}
}
