using System;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The preset types in the order of <see cref="TransactionPresetTypeEnum"/>; a combo index maps straight
	/// to the enum.
	/// </summary>
	public class TransactionPresetTypeStringList : TTntStringList
	{
		public TransactionPresetTypeStringList()
		{
			Add("Nominal Ledger");
			Add("Sales Invoice");
			Add("Purchase Invoice");
			Add("Cash");
			Add("Adjustment");
		}

		public string GetString(TransactionPresetTypeEnum presetType)
		{
			return this[GetIndex(presetType)];
		}

		public int GetIndex(TransactionPresetTypeEnum presetType)
		{
			return (int)presetType;
		}

		/// <summary>The type at that index (Nominal Ledger for no selection).</summary>
		public TransactionPresetTypeEnum GetEnum(int index)
		{
			return index < 0 ? TransactionPresetTypeEnum.Tpt_NL : (TransactionPresetTypeEnum)index;
		}
	}
}
