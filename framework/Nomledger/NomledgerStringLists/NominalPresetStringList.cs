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
	public class NominalPresetStringList : TTntStringList
	{
		public NominalPresetStringList(CompanyShort company, bool withEmpty)
		{
			if (withEmpty)
				Add("");
			using (TransactionPresetFilter filter = new TransactionPresetFilter())
			{
				filter.SetCompanyShort(company);
				foreach (TransactionPreset preset in TransactionPreset.GetTransactionPresets(filter))
				{
					if (preset.GetTransactionPresetType() == TransactionPresetTypeEnum.Tpt_NL)
						AddObject(preset.GetCode() + " " + preset.GetDescription(), preset);
				}
			}
		}
	}
}
