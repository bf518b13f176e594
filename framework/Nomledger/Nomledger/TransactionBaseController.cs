using System;
using VarCom10;

namespace Nomledger
{
	/// <summary>
	/// The controller of the transaction views (postings, payment runs, invoice allocation): a document
	/// controller whose current state may be a TransactionInterface (save unfinished, abort, reverse).
	/// </summary>
	public class TransactionBaseController : VDocumentController
	{
		public TransactionBaseController(TVDocument document) : base(document)
		{
		}
	}
}
