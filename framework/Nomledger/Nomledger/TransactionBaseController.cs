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

		/// <summary>The state the current state links under that navigation name (StateNavigation), or null.</summary>
		public VState GetState(int navigation)
		{
			return mState == null ? null : mState.GetState(navigation);
		}
	}
}
