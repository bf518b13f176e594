/*
 * Pairs the two sides of a personal account, customer and supplier, with their display texts. It
 * has no entry for an undefined or combined type.
 */
using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// Customer or supplier.
	/// </summary>
	public class PATypeStringList : VEnumStringList<PersonalAccountTypeEnum>
	{
		public PATypeStringList()
		{
			Add("Customer", PersonalAccountTypeEnum.PersonalAccountTypeCustomer);
			Add("Supplier", PersonalAccountTypeEnum.PersonalAccountTypeSupplier);
		}
	}
}
