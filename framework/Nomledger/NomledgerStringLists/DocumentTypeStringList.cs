using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The company's document types (optionally after an empty entry: none), for documents of a category.
	/// </summary>
	public class DocumentTypeStringList : VNewObjectStringList<DocumentType>
	{
		public DocumentTypeStringList(CompanyShort company, DocumentCategoryEnum category, bool withEmptyEntry)
			: base(d => d.GetObjectID())
		{
			if (withEmptyEntry)
				AddItem("", null);
			if (company == null)
				return;
			foreach (DocumentType type in DocumentType.GetDocumentTypes(new ObjectID(company.ObjectID)))
				AddItem(type.GetCode(), type);
		}
	}
}
