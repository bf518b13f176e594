using System;
using FrameworkWrapper;
using VarCom10;

namespace FrameworkStringLists
{
	/// <summary>
	/// The correspondence texts of a category, by code (optionally after an empty entry: none).
	/// </summary>
	public class CorrespondenceTextsStringList : VNewObjectStringList<CorrespondenceText>
	{
		public CorrespondenceTextsStringList(CorrespondenceTextCategoryEnum category, bool withEmptyEntry)
			: base(t => t.ObjectID)
		{
			if (withEmptyEntry)
				AddItem("", null);
			foreach (CorrespondenceText text in CorrespondenceText.GetCorrespondenceTexts(category))
				AddItem(text.Code, text);
		}
	}
}
