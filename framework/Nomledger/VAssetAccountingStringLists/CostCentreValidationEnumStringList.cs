using System;
using AssetAccountingWrapper;
using VarCom10;

namespace VAssetAccountingStringLists
{
	/// <summary>
	/// The cost centre validations in the order of <see cref="CostCentreValidationEnum"/>; a combo index maps
	/// straight to the enum.
	/// </summary>
	public class CostCentreValidationEnumStringList : TTntStringList
	{
		public CostCentreValidationEnumStringList()
		{
			Add("No validation");
			Add("Warning");
			Add("Error");
		}

		public int GetIndex(CostCentreValidationEnum validation)
		{
			return (int)validation;
		}

		/// <summary>The validation at that index (none for no selection).</summary>
		public CostCentreValidationEnum GetEnum(int index)
		{
			return index < 0 ? CostCentreValidationEnum.NO_VALIDATION : (CostCentreValidationEnum)index;
		}
	}
}
