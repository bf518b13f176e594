/*
 * Builds the search page's result list and its filter choices. The constructor fills the user,
 * state and cost-accounting combos, selects the first entry of each, attaches a print helper and
 * then registers with the frame. Create sends New to the detail page whenever this search list is
 * the current state.
 */
using System;
using System.Linq;
using BaseWrapper;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace NLTransaction
{
	/// <summary>The postings found by the search filter of the search page.</summary>
	public partial class NominalLedgerTransactionSearchListState
	{
		/// <summary>
		/// Fixed column positions, numbered 0 to 15 without gaps. Code that addresses columns by
		/// these constants relies on the numbers, so inserting a column means renumbering every
		/// constant after it.
		/// </summary>
		public const int COL_ACCOUNTCODE = 0;
		public const int COL_REFERENCENUMBER = 1;
		public const int COL_SEQUENCENUMBER = 2;
		public const int COL_DOCUMENTDATE = 3;
		public const int COL_TRANSACTIONDATE = 4;
		public const int COL_FINANCIALYEAR = 5;
		public const int COL_TOTAL = 6;
		public const int COL_CURRENCY = 7;
		public const int COL_NOTE = 8;
		public const int COL_STATUS = 9;
		public const int COL_JOURNALIZED = 10;
		public const int COL_CANCELLED = 11;
		public const int COL_JOURNALNUMBER = 12;
		public const int COL_USER = 13;
		public const int COL_OIDBATCH = 14;
		public const int COL_ACCOUNTCODE_SECUNDARY = 15;

		private ObjectID mOidTransaction = new ObjectID();	///< The one posting to show when the view was opened for it
		private TTntStringList mStringList;	///< Strings[0] is the text shown for the contra account "DIVERSE"
		private VNewObjectStringList<string> mUserStringList;	///< "All users", then the users who entered postings
		private FinancialYearStringList mFinancialYearStringList;	///< "All years", then the company's financial years
		private VEnumStringList<TransactionStateEnum> mStatusStringList;	///< The posting states to search for
		private VEnumStringList<TransactionCostcenterEnum> mTransactionCostcenterEnumStringList;	///< The cost-accounting states to search for

		public NominalLedgerTransactionSearchListState(TVNLTransactionSearchListFrame frame, VDocumentController controller)
			: base(frame, frame.Grid, controller)
		{
			mStringList = new TTntStringList();
			mStringList.Add("Various");

			// The lambda maps each entry's object to the text it is listed under, so a user id is
			// shown exactly as stored.
			mUserStringList = new VNewObjectStringList<string>(u => u);
			// The first entry has empty text and a null object. It is the one selected below, so a
			// fresh search starts with no user chosen.
			mUserStringList.AddItem("", null);
			// Creator ids come from every stored posting, with empty ids dropped, duplicates
			// removed and the rest sorted. For example, creators "bob", "", "ann", "bob" give the
			// entries "ann", "bob".
			foreach (string user in ObjectStore.GetAll<NominalLedgerTransaction>().Select(t => t.GetCreatorId()).Where(u => u.Length != 0).Distinct().OrderBy(u => u))
				mUserStringList.AddItem(user, user);
			mFrame.UserComboBox.VItems = mUserStringList;
			mFrame.UserComboBox.SelectedIndex = 0;

			mStatusStringList = new VEnumStringList<TransactionStateEnum>();
			mStatusStringList.Add("All", TransactionStateEnum.TS_ALL);
			mStatusStringList.Add("Finished", TransactionStateEnum.TS_FINISHED);
			mStatusStringList.Add("Unfinished", TransactionStateEnum.TS_UNFINISHED);
			mStatusStringList.Add("Cancelled", TransactionStateEnum.TS_CANCELLED);
			mStatusStringList.Add("Journalized", TransactionStateEnum.TS_JOURNALIZED);
			// Only the display strings reach the combo, and in list order. A combo index therefore
			// equals the position of its entry in mStatusStringList, so the order of the Add calls
			// above must not change independently.
			mFrame.StatusComboBox.Items.AddRange(mStatusStringList.Strings.ToArray());
			// Index 0 is the All entry.
			mFrame.StatusComboBox.SelectedIndex = 0;

			mTransactionCostcenterEnumStringList = new VEnumStringList<TransactionCostcenterEnum>();
			mTransactionCostcenterEnumStringList.Add("All", TransactionCostcenterEnum.TC_ALL);
			mTransactionCostcenterEnumStringList.Add("Posted to cost accounting", TransactionCostcenterEnum.TC_POSTED);
			mTransactionCostcenterEnumStringList.Add("Not posted to cost accounting", TransactionCostcenterEnum.TC_NOT_POSTED);
			// Same index-for-position rule as the status combo, with All at index 0.
			mFrame.CostcenterComboBox.Items.AddRange(mTransactionCostcenterEnumStringList.Strings.ToArray());
			mFrame.CostcenterComboBox.SelectedIndex = 0;

			SetPrintHelper(new VPrintHelper(this, controller));
			// Registering with the frame comes after all combos are filled, so the frame never
			// holds this state while its lists are still empty.
			mFrame.SetState(this);
		}

		/// <summary>
		/// New on the search page starts the posting on the detail page, as New there does (the search detail
		/// shows found postings and creates none); a search list that isn't the view's page creates as a list does.
		/// </summary>
		public override void Create()
		{
			// When this state is current, the cast requires the document controller to be a
			// NominalLedgerTransactionController; any other controller type would make it throw.
			if (IsCurrentState())
				((NominalLedgerTransactionController)mDocumentController).CreateOnDetailPage();
			else
				base.Create();
		}
	}
}
