using System;
using NomledgerWrapper;
using VarCom10;

namespace FrameworkStringLists
{
	/// <summary>
	/// The split types of a preset (Amount, Percentage) in the order of <see cref="TransactionPresetSplitTypeEnum"/>.
	/// </summary>
	public class ProjectCodeStringList : TTntStringList
	{
		public ProjectCodeStringList()
		{
			Add("Amount");
			Add("Percentage");
		}

		public int GetIndex(TransactionPresetSplitTypeEnum splitType)
		{
			return (int)splitType;
		}

		/// <summary>The split type at that index (Amount for no selection).</summary>
		public TransactionPresetSplitTypeEnum GetEnum(int index)
		{
			return index == 1 ? TransactionPresetSplitTypeEnum.Pst_Percentage : TransactionPresetSplitTypeEnum.Pst_Amount;
		}
	}
}
