namespace NomledgerWrapper
{
	/// <summary>What a posting print holds: the header only (NONE), the posting in processing, the complete posting, a batch journal, ...</summary>
	public enum PrintDocumentTypeEnum
	{
		NONE,
		Processing,
		COMPLETETRANSACTION,
		PLT_Batch,
		PLT_PostingDocument,
		REPORT_INVOICE
	}
}
