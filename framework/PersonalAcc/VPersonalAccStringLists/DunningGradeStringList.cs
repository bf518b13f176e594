using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The dunning grades, after an empty entry (no grade).
	/// </summary>
	public class DunningGradeStringList : VNewObjectStringList<DunningGrade>
	{
		public DunningGradeStringList()
			: base(g => g.GetStoreOid())
		{
			AddItem("", null);
			foreach (DunningGrade grade in DunningGrade.GetDunningGrades())
				AddItem(grade.GetGrade() + " " + grade.GetDescription(), grade);
		}
	}
}
