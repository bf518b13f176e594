using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The company's refusal reasons of a type, by code and text (optionally after an empty entry: none).
	/// </summary>
	public class RefusalReasonStringList : VNewObjectStringList<RefusalReason>
	{
		public RefusalReasonStringList(CompanyShort company, RefusalTypeEnum type, bool withEmptyEntry)
			: base(r => r.ObjectID)
		{
			if (withEmptyEntry)
				AddItem("", null);
			foreach (RefusalReason reason in RefusalReason.GetRefusalReasons(company, type))
				AddItem(reason.Code + " " + reason.Text, reason);
		}
	}
}
