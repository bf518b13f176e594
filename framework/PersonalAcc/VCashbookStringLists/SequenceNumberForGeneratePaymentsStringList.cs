using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The company's document types whose sequence numbers a payment run's payments can take (optionally after an
	/// empty entry: none).
	/// </summary>
	public class SequenceNumberForGeneratePaymentsStringList : VNewObjectStringList<DocumentType>
	{
		public SequenceNumberForGeneratePaymentsStringList(CompanyShort company, bool withEmptyEntry)
			: base(d => d.GetObjectID())
		{
			if (withEmptyEntry)
				AddItem("", null);
			if (company != null)
				foreach (DocumentType type in DocumentType.GetDocumentTypes(new ObjectID(company.ObjectID)))
					AddItem(type.GetCode(), type);
		}
	}
}
