using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The nominal-ledger presets of a company that a posting may start from ("code description", the preset
	/// as object), after an empty first entry ("no preset") when asked for.
	/// </summary>
	/// <summary>
	/// The adjustment presets of a company (optionally after an empty entry).
	/// </summary>
	public class AdjustmentPresetStringList : TTntStringList
	{
		public AdjustmentPresetStringList(CompanyShort company, bool withEmpty)
		{
			if (withEmpty)
				Add("");
			using (TransactionPresetFilter filter = new TransactionPresetFilter())
			{
				filter.SetCompanyShort(company);
				foreach (TransactionPreset preset in TransactionPreset.GetTransactionPresets(filter))
				{
					if (preset.GetTransactionPresetType() == TransactionPresetTypeEnum.Tpt_Adjustment)
						AddObject(preset.GetCode() + " " + preset.GetDescription(), preset);
				}
			}
		}
	}
}
