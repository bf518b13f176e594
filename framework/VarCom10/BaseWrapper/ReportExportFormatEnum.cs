using System;

namespace BaseWrapper
{
	/// <summary>
	/// Where a report goes: the choice menu, a PDF, an XML export or the document archive.
	/// </summary>
	public enum ReportExportFormatEnum
	{
		MENU,
		PDF,
		XML,
		RE_Archive
	}
}
