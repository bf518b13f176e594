using System;
using BaseWrapper;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The associations a personal account belongs to, after an empty entry (no association).
	/// </summary>
	public class PersonalAccountAssociationShortForPAStringList : VNewObjectStringList<PersonalAccountAssociationShort>
	{
		public PersonalAccountAssociationShortForPAStringList(ObjectID oidPersonalAccount)
			: base(a => a.GetStoreOid())
		{
			AddItem("", null);
			foreach (PersonalAccountAssociationShort association in PersonalAccountAssociationShort.GetAssociations(oidPersonalAccount))
				AddItem(association.GetCode().ToString(), association);
		}
	}
}
