using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// Customer or supplier, under the names the views use.
	/// </summary>
	public enum PersonalAccountTypeEnum
	{
		PERSONAL_ACCOUNT_TYPE_ALL,
		PERSONALACCOUNTTYPEENUM_NEW,
		PERSONALACCOUNTTYPEENUM_CUSTOMER,
		PERSONALACCOUNTTYPEENUM_SUPPLIER,
		PersonalAccountTypeCustomer,
		PersonalAccountTypeSupplier,
		PERSONALACCOUNTTYPE_CUSTOMER,
		PERSONALACCOUNTTYPE_SUPPLIER,
		PAT_CUSTOMER,
		PAT_SUPPLIER
	}
}
