/*
 * Sets up the posting list that belongs to the batch list. The constructor builds a one-entry
 * string list and registers it with the document controller under a fixed name. It then attaches a
 * print helper and finally hands itself to the frame.
 */
using System;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using VarCom10;

namespace NLTransaction
{
	/// <summary>The postings of the batch selected in the batch list (the list page of the view).</summary>
	public partial class NominalLedgerTransactionListState
	{
		private ObjectID mOidTransaction = new ObjectID();	///< The one posting to show when the view was opened for it
		private TTntStringList mStringList;	///< Strings[0] is the text shown for the contra account "DIVERSE"

		public NominalLedgerTransactionListState(TVNominalLedgerTransactionListFrame frame, VDocumentController controller, NLBatchListState batchState)
			: base(frame, frame.Grid, controller, batchState)
		{
			mStringList = new TTntStringList();
			mStringList.Add("Various");
			string name = "NominalLedgerTransactionListStateStringList";
			// AddStringList takes the name by ref, so it has to be held in a local variable,
			// because a literal cannot be passed by ref.
			mDocumentController.AddStringList(ref name, mStringList);
			SetPrintHelper(new VPrintHelper(this, controller));
			// Handing the state to the frame comes last, so the frame gets it only after the
			// string list and print helper exist.
			mFrame.SetState(this);
		}
	}
}
