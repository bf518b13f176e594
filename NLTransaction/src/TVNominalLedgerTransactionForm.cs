/*
 * Runs the nominal ledger transaction window as a page control without tabs. Five pages
 * (transaction list, transaction detail, batch list, search list and search detail) are each
 * driven by a state object, and the allocation pages are handed to an allocation helper.
 * Initialize has to run before the action handlers. It creates the controller, then the states
 * that take it as an argument, then wires the navigation links and page indices, and finally loads
 * a posting if an OID parameter was given. UpdateVActions reads the controller and the current
 * state to enable or show every toolbar button and menu action. Most action handlers pick the
 * state to call by comparing the controller's current state with each state field. Closing is
 * vetoed through FormCloseQuery, and FormDestroy then disposes the helper, the states and the
 * controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using VarCom10;
namespace NLTransaction
{
	public partial class TVNominalLedgerTransactionForm : TVDocument
	{
		/// <summary>
		/// Detail state of the ordinary list on page index 1. Its navigator and PREVIOUS link both
		/// point to the list state, and it has no NEXT link.
		/// </summary>
		public NominalLedgerTransactionDetailState mNominalLedgerTransactionDetailState;
		/// <summary>
		/// Second instance of the detail state type, bound to the search detail page (index 4). It
		/// navigates back to the search list, but that link is removed in "show" mode.
		/// </summary>
		public NominalLedgerTransactionDetailState mNominalLedgerTransactionSearchDetailState;
		/// <summary>
		/// Batch list state on page index 2. It also holds the print type, the only-open-batches
		/// filter and the close-without-closing-batch flag, and it has its own say in
		/// FormCloseQuery.
		/// </summary>
		public NLBatchListState mNominalLedgerTransactionBatchListState;
		/// <summary>
		/// List state on page index 0. It is built with the batch list state, loads the posting
		/// named by an OID parameter, and answers archive requests for both the list and the detail
		/// page.
		/// </summary>
		public NominalLedgerTransactionListState mNominalLedgerTransactionListState;
		/// <summary>
		/// Search list state on page index 3. It answers archive requests for both search pages.
		/// </summary>
		public NominalLedgerTransactionSearchListState mNominalLedgerTransactionSearchListState;
		public System.Windows.Forms.MenuStrip MainMenu1;
		public System.Windows.Forms.ToolStripMenuItem ExtraMenuItem;
		public System.Windows.Forms.ToolStripMenuItem SaveUnfinished2;
		public System.Windows.Forms.ToolStripMenuItem Cancel1;
		public System.Windows.Forms.ToolStripMenuItem Search1;
		public System.Windows.Forms.ToolStripMenuItem CloseWithoutClosingBatch1;
		public System.Windows.Forms.ToolStripMenuItem ChartOfAccountsAction1;
		public System.Windows.Forms.ToolStripMenuItem OpenNLAllocation1;
		public System.Windows.Forms.ToolStripMenuItem LoadOpenItems1;
		private TabPage NLAdjustmentDetailTabSheet;
		private VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel AccountAllocationAdjustmentDetailPanel1;
		/// <summary>
		/// Created in the constructor only outside the designer, so handlers that use it test it
		/// for null first.
		/// </summary>
		public VNLAccountOpenItem.NLAllocationFormHelper mNLAllocationFormHelper;
		public TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton7;
		/// <summary>
		/// Split button whose drop-down receives the two print entries from PrintPopupMenu in
		/// Initialize. DefaultItem is chosen in UpdateVActions.
		/// </summary>
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton8;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public System.Windows.Forms.ToolStripButton ProtokollButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
		/// <summary>
		/// Company selection. Initialize hands it to the controller and searches its companies for
		/// a requested posting's company. UpdateVActions shows and enables it.
		/// </summary>
		public TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton4;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton StopToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton9;
		public System.Windows.Forms.ToolStripButton SaveUnfinishedToolButton;
		public System.Windows.Forms.ToolStripButton CancelToolButton;
		public System.Windows.Forms.ToolStripButton SearchToolButton;
		public System.Windows.Forms.ToolStripButton CloseWithoutCloseBatchToolButton;
		public System.Windows.Forms.ToolStripButton ChartOfAccountsToolButton;
		public System.Windows.Forms.ToolStripButton NLAllocationToolButton;
		public System.Windows.Forms.ToolStripButton LoadOIToolButton;
		/// <summary>
		/// At design time its drop-down is InputLoopPopupMenu. After a toolbar translation it is
		/// CursorFocus1's drop-down, and its text is the translated "Cursor Focus" text.
		/// </summary>
		public System.Windows.Forms.ToolStripDropDownButton InputLoopToolButton;
		public System.Windows.Forms.ToolStripSeparator TntToolButton1;
		public System.Windows.Forms.ToolStripButton ArchiveToolButton;
		public System.Windows.Forms.ToolStripButton ToolButtonCallArchive;
		public System.Windows.Forms.ToolStripButton ToolButtonCallNativeArchive;
		/// <summary>
		/// The order in which pages are added to this control decides their indices: list 0, detail
		/// 1, batch 2, search 3, search detail 4, then allocation list 5, allocation detail 6,
		/// adjustment 7, credit 8 and debit 9.
		/// </summary>
		public TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public TabPage ListTabSheet;
		public TVNominalLedgerTransactionListFrame VNominalLedgerTransactionListFrame1;
		public TabPage DetailTabSheet;
		public TVNominalLedgerTransactionDetailPanel NominalLedgerTransactionDetailFrame_0;
		public TabPage BatchTabSheet;
		public Nomledger.TVBatchListPanel BatchListPanel1;
		public TabPage SearchTabSheet;
		public TVNLTransactionSearchListFrame VTransactionSearchListFrame1;
		public TabPage SearchDetailTabSheet;
		public TVNominalLedgerTransactionDetailPanel NominalLedgerTransactionDetailFrame_1;
		public TabPage NLAllocationListTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemAllocationListPanel NLAccountOpenItemAllocationListPanel1;
		public TabPage NLAllocationDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemAllocationDetailPanel NLAccountOpenItemAllocationDetailPanel1;
		public TabPage CreditNLOpenItemDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel CreditNLAccountOpenItemDetailPanel;
		public TabPage DebitNLAccountOpenItemDetailTabSheet;
		public VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel DebitNLAccountOpenItemDetailPanel;
		public StatusStrip BoStatusBar;
		public TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction SaveUnfinishedAction;
		public Burkovsky.Controls.TTntAction CancelAction;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction SearchAction;
		public Burkovsky.Controls.TTntAction CloseWithoutCloseBatchAction;
		public Burkovsky.Controls.TTntAction ChartOfAccountsAction;
		public Burkovsky.Controls.TTntAction NLAllocationAction;
		public Burkovsky.Controls.TTntAction LoadOpenItemsAction;
		public Burkovsky.Controls.TTntAction PrintPostingDocumentAction;
		public Burkovsky.Controls.TTntAction PrintBatchAction;
		public Burkovsky.Controls.TTntAction ArchiveAction;
		public Burkovsky.Controls.TTntAction ActionCallArchive;
		public Burkovsky.Controls.TTntAction ActionCallNativeArchive;
		/// <summary>
		/// These four actions form the input-loop group shown under Cursor Focus. Exactly one of
		/// them is left checked by whichever handler ran last.
		/// </summary>
		public Burkovsky.Controls.TTntAction InvoiceLoopDocumentTypeAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopTransactionDateAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopDocumentDateAction;
		public Burkovsky.Controls.TTntAction InvoiceLoopReferenceNumberAction;
		public TVTranslator FormTranslator;
		public TVTranslator ToolbarTranslator;
		public TVHelpInfo VHelpInfo1;
		public TVObjectDetails ChartOfAccountsObjectDetails;
		/// <summary>
		/// Holds the two print entries only until Initialize moves them into PrintButton's
		/// drop-down.
		/// </summary>
		public System.Windows.Forms.ContextMenuStrip PrintPopupMenu;
		public System.Windows.Forms.ToolStripMenuItem PrintPostingDocument1;
		public System.Windows.Forms.ToolStripMenuItem PrintBatch1;
		/// <summary>
		/// Its ObjectID receives the OID parameter in Initialize. While it is non-empty,
		/// CheckForOpenBatches shows no reminder.
		/// </summary>
		public TVObjectDetails TransactionSearchObjectDetails;
		public System.Windows.Forms.ContextMenuStrip InputLoopPopupMenu;
		public System.Windows.Forms.ToolStripMenuItem CursorFocus1;
		public System.Windows.Forms.ToolStripMenuItem TransactionDate1;
		public System.Windows.Forms.ToolStripMenuItem DocumentType1;
		public System.Windows.Forms.ToolStripMenuItem DocumentDate1;
		public System.Windows.Forms.ToolStripMenuItem ReferenceNumber1;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		/// <summary>
		/// Set by HandleKeyDown for the numeric keypad Add key and cleared by the next
		/// HandleKeyPressed. It carries the state between those two events.
		/// </summary>
		protected bool mDiscardKey;
		SharedImageList1 sharedImageList11;
		/// <summary>
		/// Built from the shared image list and used as ActionList1's ActionImages, so the
		/// ImageIndex values of the form's actions index into it.
		/// </summary>
		protected internal ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in Initialize and set back to null in FormDestroy. GetDocumentController returns
		/// this field.
		/// </summary>
		private NominalLedgerTransactionController mNominalLedgerTransactionController;
		/// <summary>
		/// Only builds the controls. The controller, the states and their wiring come later in
		/// Initialize.
		/// </summary>
		public TVNominalLedgerTransactionForm() : base()
		{
			InitializeComponent();
			// In the designer only the designed controls are built. The allocation helper and the
			// default print choice exist only at run time.
			if (DesignMode || NetHelpers.Designing()) return;
			mNLAllocationFormHelper = new VNLAccountOpenItem.NLAllocationFormHelper();
			// Posting documents is the initial default print choice, read by UpdateVActions.
			PrintPostingDocumentAction.Checked = true;
			PrintBatchAction.Checked = false;
		}
		/// <summary>
		/// Returns null before Initialize has run and after FormDestroy has cleared the field.
		/// </summary>
		public override VarCom10.VDocumentController GetDocumentController()
		{
			VarCom10.VDocumentController result;
			result = mNominalLedgerTransactionController;
			return result;
		}
		public override void HandleKeyPressed(System.Object sender, KeyPressEventArgs e)
		{
			// Works together with HandleKeyDown. When the numeric keypad plus key went down, the
			// character it produces is swallowed here, and the current state gets the add-key
			// event instead. The flag is reset so later characters pass through.
			VState CurrentState;
			base.HandleKeyPressed(sender, e);
			if (mDiscardKey)
			{
				CurrentState = mNominalLedgerTransactionController.GetCurrentState();
				e.Handled = true;
				// A controller may have no current state. The key is still swallowed then, but no
				// event is sent.
				if (CurrentState != null)
				{
					CurrentState.NotifyState(StateEvents.VK_ADD_KEY_PRESSED_EVENT);
				}
				mDiscardKey = false;
			}
		}
		public override void HandleKeyDown(System.Object Sender, KeyEventArgs e)
		{
			// Keys other than Add, Return and Right get only the base handling.
			base.HandleKeyDown(Sender, e);
			if (e.KeyCode == Keys.Add)
			{
				// Only sets a flag. The key press that follows this key down is where the
				// character is actually suppressed.
				mDiscardKey = true;
			}
			else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
			{
				// Return or Right counts as an Enter for the controller, except when focus sits on
				// a TabControl. There those keys belong to page navigation.
				mNominalLedgerTransactionController.SetEnterPressed(typeof(TabControl).IsInstanceOfType(NetHelpers.GetFocusedControlUC(this)) == false);
			}
		}
		/// <summary>
		/// Changing the company re-runs the open-batch reminder for the newly selected company.
		/// </summary>
		public void CompanySelectionChanged(int index)
		{
			CheckForOpenBatches();
		}
		public override void Initialize()
		{
			BaseWrapper.ObjectID oid;
			// Every state is built against this controller, so the controller must exist first.
			// The batch list state comes before the list state because the list state takes it as
			// a constructor argument.
			mNominalLedgerTransactionController = new NominalLedgerTransactionController(this);
			mNominalLedgerTransactionBatchListState = new NLBatchListState(BatchListPanel1, mNominalLedgerTransactionController);
			mNominalLedgerTransactionListState = new NominalLedgerTransactionListState(VNominalLedgerTransactionListFrame1, mNominalLedgerTransactionController, mNominalLedgerTransactionBatchListState);
			mNominalLedgerTransactionDetailState = new NominalLedgerTransactionDetailState(NominalLedgerTransactionDetailFrame_0, mNominalLedgerTransactionController, mNominalLedgerTransactionListState);
			// Unlike the list state, the search list state takes no batch list state. It plays the
			// list role for the search detail state built next.
			mNominalLedgerTransactionSearchListState = new NominalLedgerTransactionSearchListState(VTransactionSearchListFrame1, mNominalLedgerTransactionController);
			mNominalLedgerTransactionSearchDetailState = new NominalLedgerTransactionDetailState(NominalLedgerTransactionDetailFrame_1, mNominalLedgerTransactionController, mNominalLedgerTransactionSearchListState);
			// Registers all five states with the controller. GetCurrentState and the SetState
			// calls below only ever deal with these objects.
			mNominalLedgerTransactionController.AddState(mNominalLedgerTransactionListState);
			mNominalLedgerTransactionController.AddState(mNominalLedgerTransactionDetailState);
			mNominalLedgerTransactionController.AddState(mNominalLedgerTransactionBatchListState);
			mNominalLedgerTransactionController.AddState(mNominalLedgerTransactionSearchListState);
			mNominalLedgerTransactionController.AddState(mNominalLedgerTransactionSearchDetailState);
			// SetNavigator chains detail to list and list to batch list. Previous, next and search
			// links are registered separately below, and a state without a link reports that
			// direction as disabled in UpdateVActions.
			mNominalLedgerTransactionDetailState.SetNavigator(mNominalLedgerTransactionListState);
			mNominalLedgerTransactionListState.SetNavigator(mNominalLedgerTransactionBatchListState);
			mNominalLedgerTransactionSearchDetailState.SetNavigator(mNominalLedgerTransactionSearchListState);
			// Resulting links: batch list goes NEXT to the list, list goes PREVIOUS to the batch
			// list and NEXT to the detail, detail goes PREVIOUS to the list, search list goes NEXT
			// to search detail, and search detail goes PREVIOUS to search list. Every state except
			// the two search states has a SEARCH link to the search list. On the detail page no
			// NEXT link exists, so the Detail button is off there.
			mNominalLedgerTransactionListState.AddState(StateNavigation.PREVIOUS_STATE, mNominalLedgerTransactionBatchListState);
			mNominalLedgerTransactionListState.AddState(StateNavigation.NEXT_STATE, mNominalLedgerTransactionDetailState);
			mNominalLedgerTransactionListState.AddState(StateNavigation.SEARCH_STATE, mNominalLedgerTransactionSearchListState);
			mNominalLedgerTransactionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mNominalLedgerTransactionListState);
			mNominalLedgerTransactionDetailState.AddState(StateNavigation.SEARCH_STATE, mNominalLedgerTransactionSearchListState);
			mNominalLedgerTransactionBatchListState.AddState(StateNavigation.NEXT_STATE, mNominalLedgerTransactionListState);
			mNominalLedgerTransactionBatchListState.AddState(StateNavigation.SEARCH_STATE, mNominalLedgerTransactionSearchListState);
			mNominalLedgerTransactionSearchListState.AddState(StateNavigation.NEXT_STATE, mNominalLedgerTransactionSearchDetailState);
			mNominalLedgerTransactionSearchDetailState.AddState(StateNavigation.PREVIOUS_STATE, mNominalLedgerTransactionSearchListState);
			// Page indices 0 to 4 match the order in which the list, detail, batch, search and
			// search detail pages are added to VPageControlWithoutTabs1. Reordering those pages
			// breaks navigation unless these numbers change with them.
			mNominalLedgerTransactionListState.SetPageIndex(0);
			mNominalLedgerTransactionDetailState.SetPageIndex(1);
			mNominalLedgerTransactionBatchListState.SetPageIndex(2);
			mNominalLedgerTransactionSearchListState.SetPageIndex(3);
			mNominalLedgerTransactionSearchDetailState.SetPageIndex(4);
			// Each panel gets its state back, so panel and state refer to each other. The panel
			// for page n is paired with the state given page index n.
			VNominalLedgerTransactionListFrame1.SetState(mNominalLedgerTransactionListState);
			NominalLedgerTransactionDetailFrame_0.SetState(mNominalLedgerTransactionDetailState);
			BatchListPanel1.SetState(mNominalLedgerTransactionBatchListState);
			VTransactionSearchListFrame1.SetState(mNominalLedgerTransactionSearchListState);
			NominalLedgerTransactionDetailFrame_1.SetState(mNominalLedgerTransactionSearchDetailState);
			// The 5 is the page index of NLAllocationListTabSheet, the sixth page added to
			// VPageControlWithoutTabs1. It has to stay in step with the page order set up in
			// InitializeComponent.
			mNLAllocationFormHelper.Initialize(mNominalLedgerTransactionController, NLAccountOpenItemAllocationListPanel1, NLAccountOpenItemAllocationDetailPanel1, CreditNLAccountOpenItemDetailPanel, DebitNLAccountOpenItemDetailPanel, AccountAllocationAdjustmentDetailPanel1, 5);
			// The allocation list state is added to four states. The batch list state is the only
			// one left without it.
			mNLAllocationFormHelper.AddAllocationListStateTo(mNominalLedgerTransactionListState);
			mNLAllocationFormHelper.AddAllocationListStateTo(mNominalLedgerTransactionDetailState);
			mNLAllocationFormHelper.AddAllocationListStateTo(mNominalLedgerTransactionSearchListState);
			mNLAllocationFormHelper.AddAllocationListStateTo(mNominalLedgerTransactionSearchDetailState);
			mNominalLedgerTransactionController.InitCompanyComboBox(FirmaComboBox);
			mNominalLedgerTransactionController.LoopInitialize();
			// A non-empty ObjectID means the window was opened for one specific posting. The list
			// is then loaded for that posting and its batch before the detail page becomes
			// current.
			string oidParameter = "OID";
			// GetParameterValue takes its name by ref, which needs a variable rather than a string
			// literal.
			TransactionSearchObjectDetails.ObjectID = mNominalLedgerTransactionController.GetParameterValue(ref oidParameter);
			oid = new BaseWrapper.ObjectID(TransactionSearchObjectDetails.ObjectID);
			try
			{
				if (!oid.IsEmpty())
				{
					// A posting that doesn't exist (any more) is shown as a message, and the view opens
					// without it, as it does without an ObjectID.
					try
					{
						// The posting opens in its own company, whether or not the caller named it (COMPANY=).
						string oidCompany = NomledgerWrapper.NominalLedgerTransaction.GetTransaction(oid.ToString()).GetOidCompany();
						// FindIndex returns -1 when the posting's company isn't in the combo box.
						// The current company is then left as it was.
						int companyIndex = FirmaComboBox.GetCompanies().FindIndex(c => c.ObjectID == oidCompany);
						if (companyIndex >= 0)
							mNominalLedgerTransactionController.SetCurrentCompanyIndex(companyIndex);
						// The OID is set before Initialize, so the list state loads for that
						// posting. The batch is then derived from the booking.
						mNominalLedgerTransactionListState.SetOidTransaction(oid);
						mNominalLedgerTransactionListState.Initialize();
						mNominalLedgerTransactionListState.InitializeBatchFromBooking();
					}
					catch (BaseWrapper.VException e)
					{
						GetDocumentController().ShowException(e);
					}
				}
				// The detail page becomes current in every case: with an OID, without one, or
				// after a lookup failure.
				mNominalLedgerTransactionController.SetState(mNominalLedgerTransactionDetailState);
				// In "show" mode the search detail page loses its way back to the search list, and
				// the controller is told to only display. The open-batch reminder is skipped in
				// this mode.
				if (GetParameter() == "show")
				{
					mNominalLedgerTransactionSearchDetailState.RemoveState(StateNavigation.PREVIOUS_STATE);
					mNominalLedgerTransactionController.SetOnlyShow(true);
				}
				else
				{
					CheckForOpenBatches();
				}
				// Adding an item to another ToolStrip takes it out of the collection it was in, so
				// Count drops on every pass and the loop ends. Iterating by index instead would
				// skip items, because the collection shifts as items leave.
				while (PrintPopupMenu.Items.Count > 0)
				{
					// After this loop PrintPopupMenu is empty, and both print entries live in
					// PrintButton's drop-down. UpdateVActions picks the default one from there.
					// (Mono's ToolStrip keeps the item in its old collection, so it is removed first.)
					ToolStripItem item = PrintPopupMenu.Items[0];
					PrintPopupMenu.Items.Remove(item);
					PrintButton.DropDownItems.Add(item);
				}
			}
			finally
			{
				// The ObjectID wrapper is released in finally, so it is freed even if loading the
				// posting or the state switch throws.
				oid.Dispose();
			}
		}
		/// <summary>
		/// Called to refresh every toolbar and menu action. Each branch reads the controller, which
		/// is null before Initialize and after FormDestroy, so the whole method does nothing then.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mNominalLedgerTransactionController != null)
			{
				// The company combo and its separator ToolButton2 are always shown or hidden
				// together.
				FirmaComboBox.Visible = mNominalLedgerTransactionController.IsCompanySelectionEnabled();
				ToolButton2.Visible = mNominalLedgerTransactionController.IsCompanySelectionEnabled();
				FirmaComboBox.Enabled = mNominalLedgerTransactionController.IsCompanySelectable();
				SetReload(mNominalLedgerTransactionController.IsReloadable());
				// Back and Detail follow the navigation links registered in Initialize for the
				// current state.
				SetBack(mNominalLedgerTransactionController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mNominalLedgerTransactionController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last go off together on the last item, and First and Previous on the
				// first. With a single item that the controller reports as both first and last,
				// all four are off.
				SetNext(mNominalLedgerTransactionController.IsLastItem() == false);
				SetPrevious(mNominalLedgerTransactionController.IsFirstItem() == false);
				SetLast(mNominalLedgerTransactionController.IsLastItem() == false);
				SetFirst(mNominalLedgerTransactionController.IsFirstItem() == false);
				SetSave(mNominalLedgerTransactionController.IsSaveable());
				SetNew(mNominalLedgerTransactionController.IsCreateable());
				SetDelete(mNominalLedgerTransactionController.IsDeleteable());
				SetPrint(mNominalLedgerTransactionController.IsPrintable());
				// The checked print action decides which entry the split button triggers on a
				// plain click. The constructor checks posting documents by default.
				if (NetHelpers.HasAction(PrintButton))
				{
					if (PrintPostingDocumentAction.Checked)
					{
						PrintButton.DefaultItem = PrintPostingDocument1;
					}
					else if (PrintBatchAction.Checked)
					{
						PrintButton.DefaultItem = PrintBatch1;
					}
				}
				// Printing a batch is only offered while the batch list is the current page.
				PrintBatchAction.Visible = mNominalLedgerTransactionBatchListState.IsCurrentState();
				// Archiving needs the "ARFA01" licence and a printable state, and is never offered
				// on the batch list.
				ArchiveAction.Enabled = LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA01") && ((VarCom10.VDocumentController)mNominalLedgerTransactionController).IsPrintable() && !mNominalLedgerTransactionBatchListState.IsCurrentState();
				// Both archive lookup entries share one test. They differ only in which archive
				// ActionCallArchiveExecute opens.
				ActionCallArchive.Enabled = IsArchiveEnabled();
				ActionCallNativeArchive.Enabled = IsArchiveEnabled();
				SearchAction.Enabled = mNominalLedgerTransactionController.IsSearchActionEnabled();
				// Save Unfinished needs a saveable controller and the ordinary detail page. It
				// stays off on the search detail page.
				SaveUnfinishedAction.Enabled = mNominalLedgerTransactionController.IsSaveable() && mNominalLedgerTransactionDetailState.IsCurrentState();
				StopAction.Enabled = mNominalLedgerTransactionController.IsStopActionEnabled();
				// Closing without closing the batch is only possible when a batch is selected and
				// that batch is still open.
				if (mNominalLedgerTransactionBatchListState.IsValid())
				{
					CloseWithoutCloseBatchAction.Enabled = mNominalLedgerTransactionBatchListState.GetSelected().IsClosed == false;
				}
				else
				{
					CloseWithoutCloseBatchAction.Enabled = false;
				}
				CancelAction.Enabled = mNominalLedgerTransactionController.IsCancellable();
				// The allocation entries ask the helper rather than a state. The open-allocation
				// check also passes the controller.
				NLAllocationAction.Enabled = mNLAllocationFormHelper.IsOpenNLAllocationEnabled(mNominalLedgerTransactionController);
				LoadOpenItemsAction.Enabled = mNLAllocationFormHelper.IsLoadOpenItemsEnabled();
			}
		}
		public override void SetActivePageIndex(int index)
		{
			// Index n shows the page added n-th (counting from 0) to VPageControlWithoutTabs1, the
			// numbering used by SetPageIndex in Initialize.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}
		/// <summary>
		/// The current state's print helper is switched to PDF output before the base print runs.
		/// Without a current state or a print helper, nothing is printed.
		/// </summary>
		public override void DoPrint()
		{
			VPrintHelper PrintHelper = null;
			VarCom10.VState CurrentState = null;
			PrintHelper = null;
			CurrentState = GetDocumentController().GetCurrentState();
			if (CurrentState != null)
			{
				PrintHelper = CurrentState.GetPrintHelper();
				if (PrintHelper != null)
				{
					// The current show setting is passed back in, so only the export format
					// changes.
					PrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.PDF, PrintHelper.GetShow());
					// The base print runs only after the format switch, so whatever it prints
					// through this helper goes out as PDF.
					base.DoPrint();
				}
			}
		}
		/// <summary>
		/// Archive lookups follow the page group. List and detail pages ask the list state, and
		/// both search pages ask the search list state. Any other page, such as the batch list,
		/// returns false.
		/// </summary>
		private bool IsArchiveEnabled()
		{
			bool result;
			VarCom10.VState CurrentState = null;
			CurrentState = mNominalLedgerTransactionController.GetCurrentState();
			if (mNominalLedgerTransactionDetailState == CurrentState || mNominalLedgerTransactionListState == CurrentState)
			{
				result = mNominalLedgerTransactionListState.IsArchiveEnabled();
			}
			else if (mNominalLedgerTransactionSearchDetailState == CurrentState || mNominalLedgerTransactionSearchListState == CurrentState)
			{
				result = mNominalLedgerTransactionSearchListState.IsArchiveEnabled();
			}
			else
			{
				result = false;
			}
			return result;
		}
		void DisposeComponents()
		{
			// Called from Dispose(true). The container owns the popup menus, the action list, the
			// image lists and the help info.
			if (components != null)
			{
				components.Dispose();
			}
		}
		/// <summary>
		/// Asks a Yes/No question with the first text of the transaction string list. Returns true
		/// only for Yes, so closing the dialog any other way counts as No.
		/// </summary>
		protected bool ShowOpenBatchDialog()
		{
			bool result;
			TTntStringList sl = null;
			sl = VTranslatableStringListManager.GetManager().GetTransactionStringList();
			if (TVMessageDialog.MessageDlg(sl.Strings[0], System.Windows.Forms.MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.Yes)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Reminds the user of open general ledger batches for the current company and user. With
		/// no current company nothing is checked.
		/// </summary>
		protected void CheckForOpenBatches()
		{
			BaseWrapper.CompanyShort CurrentCompany = null;
			BaseWrapper.VException Except = null;
			CurrentCompany = GetDocumentController().GetCurrentCompany();
			if (CurrentCompany == null)
			{
				return;
			}
			try
			{
				// The reminder appears only from the detail page, and only when no specific
				// posting was requested through TransactionSearchObjectDetails.
				if (mNominalLedgerTransactionDetailState.IsCurrentState() && string.IsNullOrEmpty(TransactionSearchObjectDetails.ObjectID) && NomledgerWrapper.Batch.ExistOpenBatches(CurrentCompany, NomledgerWrapper.TransactionTypeEnum.TT_GL, BaseWrapper.Priravio.Instance().GetUser().ObjectID))
				{
					if (ShowOpenBatchDialog())
					{
						// On Yes the batch list shows only open batches. The list is marked
						// unloaded and the detail business object is cleared, so nothing stale
						// from the previous company shows when the batch list is left again.
						mNominalLedgerTransactionBatchListState.SetOnlyOpenBatches(true);
						// If the batch list is already current, only the open-batches filter
						// changes and no page switch happens.
						if (!mNominalLedgerTransactionBatchListState.IsCurrentState())
						{
							mNominalLedgerTransactionListState.SetLoaded(false);
							mNominalLedgerTransactionDetailState.ClearBo();
							GetDocumentController().SetState(mNominalLedgerTransactionBatchListState);
						}
					}
					else if (!mNominalLedgerTransactionDetailState.IsCurrentState())
					{
						GetDocumentController().SetState(mNominalLedgerTransactionDetailState);
					}
				}
			}
			catch (BaseWrapper.VException TempException)
			{
				{
					// A failure while looking up open batches is shown to the user and not
					// rethrown, so opening the window or changing the company still goes ahead.
					Except = TempException;
					GetDocumentController().ShowException(Except);
				}
			}
		}
		/// <summary>
		/// Builds the designed controls, and adds the pages to VPageControlWithoutTabs1 in the
		/// order that fixes the indices used in Initialize. SetAction binds each toolbar and menu
		/// item to a form action. Items bound to null here are either plain or are bound in
		/// TVNominalLedgerTransactionForm_Load to the MDI parent's shared actions. The form events
		/// are wired as follows: FormClosing to FormCloseQuery, FormClosed to FormDestroy, and
		/// Shown and Load to their handlers.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalLedgerTransactionForm));
			this.components = new System.ComponentModel.Container();
			this.ClientToolBar = new TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton7 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.ToolButton8 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new TVCompanyComboBox();
			this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.StopToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveUnfinishedToolButton = new System.Windows.Forms.ToolStripButton();
			this.CancelToolButton = new System.Windows.Forms.ToolStripButton();
			this.SearchToolButton = new System.Windows.Forms.ToolStripButton();
			this.CloseWithoutCloseBatchToolButton = new System.Windows.Forms.ToolStripButton();
			this.ChartOfAccountsToolButton = new System.Windows.Forms.ToolStripButton();
			this.NLAllocationToolButton = new System.Windows.Forms.ToolStripButton();
			this.LoadOIToolButton = new System.Windows.Forms.ToolStripButton();
			this.InputLoopToolButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.InputLoopPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CursorFocus1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TransactionDate1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DocumentType1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DocumentDate1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ReferenceNumber1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TntToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolButtonCallArchive = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCallNativeArchive = new System.Windows.Forms.ToolStripButton();
			this.ArchiveToolButton = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VNominalLedgerTransactionListFrame1 = new TVNominalLedgerTransactionListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.NominalLedgerTransactionDetailFrame_0 = new TVNominalLedgerTransactionDetailPanel();
			this.BatchTabSheet = new System.Windows.Forms.TabPage();
			this.BatchListPanel1 = new Nomledger.TVBatchListPanel();
			this.SearchTabSheet = new System.Windows.Forms.TabPage();
			this.VTransactionSearchListFrame1 = new TVNLTransactionSearchListFrame();
			this.SearchDetailTabSheet = new System.Windows.Forms.TabPage();
			this.NominalLedgerTransactionDetailFrame_1 = new TVNominalLedgerTransactionDetailPanel();
			this.NLAllocationListTabSheet = new System.Windows.Forms.TabPage();
			this.NLAccountOpenItemAllocationListPanel1 = new VNLAccountOpenItem.TVNLAccountOpenItemAllocationListPanel();
			this.NLAllocationDetailTabSheet = new System.Windows.Forms.TabPage();
			this.NLAccountOpenItemAllocationDetailPanel1 = new VNLAccountOpenItem.TVNLAccountOpenItemAllocationDetailPanel();
			this.NLAdjustmentDetailTabSheet = new System.Windows.Forms.TabPage();
			this.AccountAllocationAdjustmentDetailPanel1 = new VNLAccountOpenItem.TVNLAccountAllocationAdjustmentDetailPanel();
			this.CreditNLOpenItemDetailTabSheet = new System.Windows.Forms.TabPage();
			this.CreditNLAccountOpenItemDetailPanel = new VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel();
			this.DebitNLAccountOpenItemDetailTabSheet = new System.Windows.Forms.TabPage();
			this.DebitNLAccountOpenItemDetailPanel = new VNLAccountOpenItem.TVNLAccountOpenItemDetailPanel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.SaveUnfinishedAction = new Burkovsky.Controls.TTntAction();
			this.CancelAction = new Burkovsky.Controls.TTntAction();
			this.SearchAction = new Burkovsky.Controls.TTntAction();
			this.CloseWithoutCloseBatchAction = new Burkovsky.Controls.TTntAction();
			this.ChartOfAccountsAction = new Burkovsky.Controls.TTntAction();
			this.NLAllocationAction = new Burkovsky.Controls.TTntAction();
			this.LoadOpenItemsAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopTransactionDateAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopDocumentTypeAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopDocumentDateAction = new Burkovsky.Controls.TTntAction();
			this.InvoiceLoopReferenceNumberAction = new Burkovsky.Controls.TTntAction();
			this.ArchiveAction = new Burkovsky.Controls.TTntAction();
			this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
			this.ActionCallNativeArchive = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1)(object)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.PrintBatchAction = new Burkovsky.Controls.TTntAction();
			this.PrintPostingDocumentAction = new Burkovsky.Controls.TTntAction();
			this.PrintPostingDocument1 = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintBatch1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ExtraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveUnfinished2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Cancel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Search1 = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseWithoutClosingBatch1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ChartOfAccountsAction1 = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenNLAllocation1 = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadOpenItems1 = new System.Windows.Forms.ToolStripMenuItem();
			this.FormTranslator = new VarCom10.TVTranslator();
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.ChartOfAccountsObjectDetails = new VarCom10.TVObjectDetails();
			this.PrintPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.TransactionSearchObjectDetails = new VarCom10.TVObjectDetails();
			this.MainMenu1 = new System.Windows.Forms.MenuStrip();
			this.ClientToolBar.SuspendLayout();
			this.InputLoopPopupMenu.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.BatchTabSheet.SuspendLayout();
			this.SearchTabSheet.SuspendLayout();
			this.SearchDetailTabSheet.SuspendLayout();
			this.NLAllocationListTabSheet.SuspendLayout();
			this.NLAllocationDetailTabSheet.SuspendLayout();
			this.NLAdjustmentDetailTabSheet.SuspendLayout();
			this.CreditNLOpenItemDetailTabSheet.SuspendLayout();
			this.DebitNLAccountOpenItemDetailTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.PrintPopupMenu.SuspendLayout();
			this.MainMenu1.SuspendLayout();
			this.SuspendLayout();
			//
			//ClientToolBar
			//
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.BackToolButton,
			this.DetailToolButton,
			this.ToolButton1,
			this.NewButton,
			this.SaveButton,
			this.DeleteButton,
			this.ToolButton7,
			this.PrintButton,
			this.ToolButton8,
			this.FirstToolButton,
			this.UpToolButton,
			this.DownToolButton,
			this.LastToolButton,
			this.ToolButton3,
			this.ProtokollButton,
			this.ToolButton2,
			this.FirmaComboBox,
			this.ToolButton4,
			this.ReloadToolButton,
			this.StopToolButton,
			this.ToolButton9,
			this.SaveUnfinishedToolButton,
			this.CancelToolButton,
			this.SearchToolButton,
			this.CloseWithoutCloseBatchToolButton,
			this.ChartOfAccountsToolButton,
			this.NLAllocationToolButton,
			this.LoadOIToolButton,
			this.InputLoopToolButton,
			this.TntToolButton1,
			this.ToolButtonCallArchive,
			this.ToolButtonCallNativeArchive,
			this.ArchiveToolButton});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<System.String>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(800, 26);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			//
			//BackToolButton
			//
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(36, 23);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			//
			//DetailToolButton
			//
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
			this.DetailToolButton.Text = "Detail";
			//
			//ToolButton1
			//
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size(6, 26);
			//
			//NewButton
			//
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(83, 23);
			this.NewButton.Text = "NewButton";
			//
			//SaveButton
			//
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(71, 23);
			this.SaveButton.Text = "SaveButton";
			//
			//DeleteButton
			//
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(80, 23);
			this.DeleteButton.Text = "DeleteButton";
			//
			//ToolButton7
			//
			this.ActionList1.SetAction(this.ToolButton7, null);
			this.ToolButton7.Name = "ToolButton7";
			this.ToolButton7.Size = new System.Drawing.Size(6, 26);
			//
			//PrintButton
			//
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(84, 23);
			this.PrintButton.Text = "PrintButton";
			//
			//ToolButton8
			//
			this.ActionList1.SetAction(this.ToolButton8, null);
			this.ToolButton8.Name = "ToolButton8";
			this.ToolButton8.Size = new System.Drawing.Size(6, 26);
			//
			//FirstToolButton
			//
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			//
			//UpToolButton
			//
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(26, 23);
			this.UpToolButton.Text = "Up";
			this.UpToolButton.ToolTipText = "Previous";
			//
			//DownToolButton
			//
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(42, 23);
			this.DownToolButton.Text = "Down";
			this.DownToolButton.ToolTipText = "Next";
			//
			//LastToolButton
			//
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(67, 23);
			this.LastToolButton.Text = "LastAction";
			this.LastToolButton.ToolTipText = "Last";
			//
			//ToolButton3
			//
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size(6, 26);
			this.ToolButton3.Visible = false;
			//
			//ProtokollButton
			//
			this.ActionList1.SetAction(this.ProtokollButton, null);
			this.ProtokollButton.Name = "ProtokollButton";
			this.ProtokollButton.Size = new System.Drawing.Size(59, 23);
			this.ProtokollButton.Text = "Protokoll";
			this.ProtokollButton.Visible = false;
			//
			//ToolButton2
			//
			this.ActionList1.SetAction(this.ToolButton2, null);
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size(6, 26);
			//
			//FirmaComboBox
			//
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(121, 23);
			//
			//ToolButton4
			//
			this.ActionList1.SetAction(this.ToolButton4, null);
			this.ToolButton4.Name = "ToolButton4";
			this.ToolButton4.Size = new System.Drawing.Size(6, 26);
			//
			//ReloadToolButton
			//
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(47, 23);
			this.ReloadToolButton.Text = "Reload";
			//
			//StopToolButton
			//
			this.ActionList1.SetAction(this.StopToolButton, this.StopAction);
			this.StopToolButton.Image = ((System.Drawing.Image)(resources.GetObject("StopToolButton.Image")));
			this.StopToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.StopToolButton.Name = "StopToolButton";
			this.StopToolButton.Size = new System.Drawing.Size(51, 20);
			this.StopToolButton.Text = "Stop";
			this.StopToolButton.ToolTipText = "Stop Loading";
			//
			//ToolButton9
			//
			this.ActionList1.SetAction(this.ToolButton9, null);
			this.ToolButton9.Name = "ToolButton9";
			this.ToolButton9.Size = new System.Drawing.Size(6, 26);
			//
			//SaveUnfinishedToolButton
			//
			this.ActionList1.SetAction(this.SaveUnfinishedToolButton, this.SaveUnfinishedAction);
			this.SaveUnfinishedToolButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveUnfinishedToolButton.Image")));
			this.SaveUnfinishedToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.SaveUnfinishedToolButton.Name = "SaveUnfinishedToolButton";
			this.SaveUnfinishedToolButton.Size = new System.Drawing.Size(111, 20);
			this.SaveUnfinishedToolButton.Text = "Save Unfinished";
			this.SaveUnfinishedToolButton.ToolTipText = "Save Unfinished";
			//
			//CancelToolButton
			//
			this.ActionList1.SetAction(this.CancelToolButton, this.CancelAction);
			this.CancelToolButton.Image = ((System.Drawing.Image)(resources.GetObject("CancelToolButton.Image")));
			this.CancelToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.CancelToolButton.Name = "CancelToolButton";
			this.CancelToolButton.Size = new System.Drawing.Size(63, 20);
			this.CancelToolButton.Text = "Cancel";
			this.CancelToolButton.ToolTipText = "Cancel";
			//
			//SearchToolButton
			//
			this.ActionList1.SetAction(this.SearchToolButton, this.SearchAction);
			this.SearchToolButton.Image = ((System.Drawing.Image)(resources.GetObject("SearchToolButton.Image")));
			this.SearchToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.SearchToolButton.Name = "SearchToolButton";
			this.SearchToolButton.Size = new System.Drawing.Size(62, 20);
			this.SearchToolButton.Text = "Search";
			this.SearchToolButton.ToolTipText = "Search Transaction";
			//
			//CloseWithoutCloseBatchToolButton
			//
			this.ActionList1.SetAction(this.CloseWithoutCloseBatchToolButton, this.CloseWithoutCloseBatchAction);
			this.CloseWithoutCloseBatchToolButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseWithoutCloseBatchToolButton.Image")));
			this.CloseWithoutCloseBatchToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.CloseWithoutCloseBatchToolButton.Name = "CloseWithoutCloseBatchToolButton";
			this.CloseWithoutCloseBatchToolButton.Size = new System.Drawing.Size(178, 20);
			this.CloseWithoutCloseBatchToolButton.Text = "Close Without Closing Batch";
			this.CloseWithoutCloseBatchToolButton.ToolTipText = "Close Without Closing Batch";
			//
			//ChartOfAccountsToolButton
			//
			this.ActionList1.SetAction(this.ChartOfAccountsToolButton, this.ChartOfAccountsAction);
			this.ChartOfAccountsToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ChartOfAccountsToolButton.Image")));
			this.ChartOfAccountsToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ChartOfAccountsToolButton.Name = "ChartOfAccountsToolButton";
			this.ChartOfAccountsToolButton.Size = new System.Drawing.Size(154, 20);
			this.ChartOfAccountsToolButton.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsToolButton.ToolTipText = "Open Chart of Accounts";
			//
			//NLAllocationToolButton
			//
			this.ActionList1.SetAction(this.NLAllocationToolButton, this.NLAllocationAction);
			this.NLAllocationToolButton.Image = ((System.Drawing.Image)(resources.GetObject("NLAllocationToolButton.Image")));
			this.NLAllocationToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.NLAllocationToolButton.Name = "NLAllocationToolButton";
			this.NLAllocationToolButton.Size = new System.Drawing.Size(136, 20);
			this.NLAllocationToolButton.Text = "Open N/L Allocation";
			this.NLAllocationToolButton.ToolTipText = "Open N/L Allocation";
			//
			//LoadOIToolButton
			//
			this.ActionList1.SetAction(this.LoadOIToolButton, this.LoadOpenItemsAction);
			this.LoadOIToolButton.Image = ((System.Drawing.Image)(resources.GetObject("LoadOIToolButton.Image")));
			this.LoadOIToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.LoadOIToolButton.Name = "LoadOIToolButton";
			this.LoadOIToolButton.Size = new System.Drawing.Size(117, 20);
			this.LoadOIToolButton.Text = "Load Open Items";
			this.LoadOIToolButton.ToolTipText = "Load Open Items";
			//
			//InputLoopToolButton
			//
			this.ActionList1.SetAction(this.InputLoopToolButton, null);
			this.InputLoopToolButton.DropDown = this.InputLoopPopupMenu;
			this.InputLoopToolButton.Image = ((System.Drawing.Image)(resources.GetObject("InputLoopToolButton.Image")));
			this.InputLoopToolButton.Name = "InputLoopToolButton";
			this.InputLoopToolButton.Size = new System.Drawing.Size(29, 20);
			//
			//InputLoopPopupMenu
			//
			this.InputLoopPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CursorFocus1});
			this.InputLoopPopupMenu.Name = "InputLoopPopupMenu";
			this.InputLoopPopupMenu.OwnerItem = this.InputLoopToolButton;
			this.InputLoopPopupMenu.Size = new System.Drawing.Size(144, 26);
			//
			//CursorFocus1
			//
			this.ActionList1.SetAction(this.CursorFocus1, null);
			this.CursorFocus1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TransactionDate1,
			this.DocumentType1,
			this.DocumentDate1,
			this.ReferenceNumber1});
			this.CursorFocus1.Name = "CursorFocus1";
			this.CursorFocus1.Size = new System.Drawing.Size(143, 22);
			this.CursorFocus1.Text = "Cursor Focus";
			//
			//TransactionDate1
			//
			this.ActionList1.SetAction(this.TransactionDate1, this.InvoiceLoopTransactionDateAction);
			this.TransactionDate1.ImageTransparentColor = System.Drawing.Color.White;
			this.TransactionDate1.Name = "TransactionDate1";
			this.TransactionDate1.Size = new System.Drawing.Size(173, 22);
			this.TransactionDate1.Text = "Transaction Date";
			//
			//DocumentType1
			//
			this.ActionList1.SetAction(this.DocumentType1, this.InvoiceLoopDocumentTypeAction);
			this.DocumentType1.ImageTransparentColor = System.Drawing.Color.White;
			this.DocumentType1.Name = "DocumentType1";
			this.DocumentType1.Size = new System.Drawing.Size(173, 22);
			this.DocumentType1.Text = "Document Type";
			//
			//DocumentDate1
			//
			this.ActionList1.SetAction(this.DocumentDate1, this.InvoiceLoopDocumentDateAction);
			this.DocumentDate1.ImageTransparentColor = System.Drawing.Color.White;
			this.DocumentDate1.Name = "DocumentDate1";
			this.DocumentDate1.Size = new System.Drawing.Size(173, 22);
			this.DocumentDate1.Text = "Document Date";
			//
			//ReferenceNumber1
			//
			this.ActionList1.SetAction(this.ReferenceNumber1, this.InvoiceLoopReferenceNumberAction);
			this.ReferenceNumber1.ImageTransparentColor = System.Drawing.Color.White;
			this.ReferenceNumber1.Name = "ReferenceNumber1";
			this.ReferenceNumber1.Size = new System.Drawing.Size(173, 22);
			this.ReferenceNumber1.Text = "Reference Number";
			//
			//TntToolButton1
			//
			this.ActionList1.SetAction(this.TntToolButton1, null);
			this.TntToolButton1.Name = "TntToolButton1";
			this.TntToolButton1.Size = new System.Drawing.Size(6, 6);
			//
			//ToolButtonCallArchive
			//
			this.ActionList1.SetAction(this.ToolButtonCallArchive, this.ActionCallArchive);
			this.ToolButtonCallArchive.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCallArchive.Image")));
			this.ToolButtonCallArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallArchive.Name = "ToolButtonCallArchive";
			this.ToolButtonCallArchive.Size = new System.Drawing.Size(173, 20);
			this.ToolButtonCallArchive.Text = "Archivierten Beleg anzeigen";
			this.ToolButtonCallArchive.ToolTipText = "Archivierte Belege anzeigen";
			//
			//ToolButtonCallNativeArchive
			//
			this.ActionList1.SetAction(this.ToolButtonCallNativeArchive, this.ActionCallNativeArchive);
			this.ToolButtonCallNativeArchive.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCallNativeArchive.Image")));
			this.ToolButtonCallNativeArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallNativeArchive.Name = "ToolButtonCallNativeArchive";
			this.ToolButtonCallNativeArchive.Size = new System.Drawing.Size(259, 20);
			this.ToolButtonCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ToolButtonCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			//
			//ArchiveToolButton
			//
			this.ActionList1.SetAction(this.ArchiveToolButton, this.ArchiveAction);
			this.ArchiveToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ArchiveToolButton.Image")));
			this.ArchiveToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ArchiveToolButton.Name = "ArchiveToolButton";
			this.ArchiveToolButton.Size = new System.Drawing.Size(67, 20);
			this.ArchiveToolButton.Text = "Archive";
			//
			//VPageControlWithoutTabs1
			//
			this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.BatchTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.SearchTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.SearchDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAllocationListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAllocationDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.NLAdjustmentDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.CreditNLOpenItemDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DebitNLAccountOpenItemDetailTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(800, 550);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			//
			//ListTabSheet
			//
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VNominalLedgerTransactionListFrame1);
			this.ListTabSheet.ImageIndex = 1;
			this.ListTabSheet.Location = new System.Drawing.Point(4, 40);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(792, 506);
			this.ListTabSheet.TabIndex = 0;
			//
			//VNominalLedgerTransactionListFrame1
			//
			this.VNominalLedgerTransactionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VNominalLedgerTransactionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VNominalLedgerTransactionListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VNominalLedgerTransactionListFrame1.Name = "VNominalLedgerTransactionListFrame1";
			this.VNominalLedgerTransactionListFrame1.Size = new System.Drawing.Size(792, 506);
			this.VNominalLedgerTransactionListFrame1.TabIndex = 0;
			//
			//DetailTabSheet
			//
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.NominalLedgerTransactionDetailFrame_0);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.DetailTabSheet.TabIndex = 1;
			//
			//NominalLedgerTransactionDetailFrame_0
			//
			this.NominalLedgerTransactionDetailFrame_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NominalLedgerTransactionDetailFrame_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerTransactionDetailFrame_0.Location = new System.Drawing.Point(0, 0);
			this.NominalLedgerTransactionDetailFrame_0.Name = "NominalLedgerTransactionDetailFrame_0";
			this.NominalLedgerTransactionDetailFrame_0.Size = new System.Drawing.Size(884, 475);
			this.NominalLedgerTransactionDetailFrame_0.TabIndex = 0;
			//
			//BatchTabSheet
			//
			this.ActionList1.SetAction(this.BatchTabSheet, null);
			this.BatchTabSheet.Controls.Add(this.BatchListPanel1);
			this.BatchTabSheet.ImageIndex = 2;
			this.BatchTabSheet.Location = new System.Drawing.Point(4, 40);
			this.BatchTabSheet.Name = "BatchTabSheet";
			this.BatchTabSheet.Size = new System.Drawing.Size(884, 475);
			this.BatchTabSheet.TabIndex = 2;
			//
			//BatchListPanel1
			//
			this.BatchListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BatchListPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BatchListPanel1.Location = new System.Drawing.Point(0, 0);
			this.BatchListPanel1.Name = "BatchListPanel1";
			this.BatchListPanel1.Size = new System.Drawing.Size(884, 475);
			this.BatchListPanel1.TabIndex = 0;
			//
			//SearchTabSheet
			//
			this.ActionList1.SetAction(this.SearchTabSheet, null);
			this.SearchTabSheet.Controls.Add(this.VTransactionSearchListFrame1);
			this.SearchTabSheet.ImageIndex = 3;
			this.SearchTabSheet.Location = new System.Drawing.Point(4, 40);
			this.SearchTabSheet.Name = "SearchTabSheet";
			this.SearchTabSheet.Size = new System.Drawing.Size(884, 475);
			this.SearchTabSheet.TabIndex = 3;
			//
			//VTransactionSearchListFrame1
			//
			this.VTransactionSearchListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransactionSearchListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionSearchListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VTransactionSearchListFrame1.Name = "VTransactionSearchListFrame1";
			this.VTransactionSearchListFrame1.Size = new System.Drawing.Size(884, 475);
			this.VTransactionSearchListFrame1.TabIndex = 0;
			//
			//SearchDetailTabSheet
			//
			this.ActionList1.SetAction(this.SearchDetailTabSheet, null);
			this.SearchDetailTabSheet.Controls.Add(this.NominalLedgerTransactionDetailFrame_1);
			this.SearchDetailTabSheet.ImageIndex = 4;
			this.SearchDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.SearchDetailTabSheet.Name = "SearchDetailTabSheet";
			this.SearchDetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.SearchDetailTabSheet.TabIndex = 4;
			//
			//NominalLedgerTransactionDetailFrame_1
			//
			this.NominalLedgerTransactionDetailFrame_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NominalLedgerTransactionDetailFrame_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerTransactionDetailFrame_1.Location = new System.Drawing.Point(0, 0);
			this.NominalLedgerTransactionDetailFrame_1.Name = "NominalLedgerTransactionDetailFrame_1";
			this.NominalLedgerTransactionDetailFrame_1.Size = new System.Drawing.Size(884, 475);
			this.NominalLedgerTransactionDetailFrame_1.TabIndex = 0;
			//
			//NLAllocationListTabSheet
			//
			this.ActionList1.SetAction(this.NLAllocationListTabSheet, null);
			this.NLAllocationListTabSheet.Controls.Add(this.NLAccountOpenItemAllocationListPanel1);
			this.NLAllocationListTabSheet.ImageIndex = 5;
			this.NLAllocationListTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAllocationListTabSheet.Name = "NLAllocationListTabSheet";
			this.NLAllocationListTabSheet.Size = new System.Drawing.Size(884, 475);
			this.NLAllocationListTabSheet.TabIndex = 5;
			this.NLAllocationListTabSheet.Text = "NLAllocationListTabSheet";
			//
			//NLAccountOpenItemAllocationListPanel1
			//
			this.NLAccountOpenItemAllocationListPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NLAccountOpenItemAllocationListPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NLAccountOpenItemAllocationListPanel1.Location = new System.Drawing.Point(0, 0);
			this.NLAccountOpenItemAllocationListPanel1.Name = "NLAccountOpenItemAllocationListPanel1";
			this.NLAccountOpenItemAllocationListPanel1.Size = new System.Drawing.Size(884, 475);
			this.NLAccountOpenItemAllocationListPanel1.TabIndex = 0;
			//
			//NLAllocationDetailTabSheet
			//
			this.ActionList1.SetAction(this.NLAllocationDetailTabSheet, null);
			this.NLAllocationDetailTabSheet.Controls.Add(this.NLAccountOpenItemAllocationDetailPanel1);
			this.NLAllocationDetailTabSheet.ImageIndex = 6;
			this.NLAllocationDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAllocationDetailTabSheet.Name = "NLAllocationDetailTabSheet";
			this.NLAllocationDetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.NLAllocationDetailTabSheet.TabIndex = 6;
			this.NLAllocationDetailTabSheet.Text = "NLAllocationDetailTabSheet";
			//
			//NLAccountOpenItemAllocationDetailPanel1
			//
			this.NLAccountOpenItemAllocationDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NLAccountOpenItemAllocationDetailPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NLAccountOpenItemAllocationDetailPanel1.Location = new System.Drawing.Point(0, 0);
			this.NLAccountOpenItemAllocationDetailPanel1.Name = "NLAccountOpenItemAllocationDetailPanel1";
			this.NLAccountOpenItemAllocationDetailPanel1.Size = new System.Drawing.Size(884, 475);
			this.NLAccountOpenItemAllocationDetailPanel1.TabIndex = 0;
			//
			//NLAdjustmentDetailTabSheet
			//
			this.ActionList1.SetAction(this.NLAdjustmentDetailTabSheet, null);
			this.NLAdjustmentDetailTabSheet.BackColor = System.Drawing.Color.Transparent;
			this.NLAdjustmentDetailTabSheet.Controls.Add(this.AccountAllocationAdjustmentDetailPanel1);
			this.NLAdjustmentDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.NLAdjustmentDetailTabSheet.Name = "NLAdjustmentDetailTabSheet";
			this.NLAdjustmentDetailTabSheet.Padding = new System.Windows.Forms.Padding(3);
			this.NLAdjustmentDetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.NLAdjustmentDetailTabSheet.TabIndex = 9;
			this.NLAdjustmentDetailTabSheet.Text = "NLAdjustmentDetailTabSheet";
			//
			//AccountAllocationAdjustmentDetailPanel1
			//
			this.AccountAllocationAdjustmentDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AccountAllocationAdjustmentDetailPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AccountAllocationAdjustmentDetailPanel1.Location = new System.Drawing.Point(3, 3);
			this.AccountAllocationAdjustmentDetailPanel1.Name = "AccountAllocationAdjustmentDetailPanel1";
			this.AccountAllocationAdjustmentDetailPanel1.Size = new System.Drawing.Size(878, 469);
			this.AccountAllocationAdjustmentDetailPanel1.TabIndex = 0;
			//
			//CreditNLOpenItemDetailTabSheet
			//
			this.ActionList1.SetAction(this.CreditNLOpenItemDetailTabSheet, null);
			this.CreditNLOpenItemDetailTabSheet.Controls.Add(this.CreditNLAccountOpenItemDetailPanel);
			this.CreditNLOpenItemDetailTabSheet.ImageIndex = 7;
			this.CreditNLOpenItemDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.CreditNLOpenItemDetailTabSheet.Name = "CreditNLOpenItemDetailTabSheet";
			this.CreditNLOpenItemDetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.CreditNLOpenItemDetailTabSheet.TabIndex = 7;
			this.CreditNLOpenItemDetailTabSheet.Text = "CreditNLOpenItemDetailTabSheet";
			//
			//CreditNLAccountOpenItemDetailPanel
			//
			this.CreditNLAccountOpenItemDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CreditNLAccountOpenItemDetailPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CreditNLAccountOpenItemDetailPanel.Location = new System.Drawing.Point(0, 0);
			this.CreditNLAccountOpenItemDetailPanel.Name = "CreditNLAccountOpenItemDetailPanel";
			this.CreditNLAccountOpenItemDetailPanel.Size = new System.Drawing.Size(884, 475);
			this.CreditNLAccountOpenItemDetailPanel.TabIndex = 0;
			//
			//DebitNLAccountOpenItemDetailTabSheet
			//
			this.ActionList1.SetAction(this.DebitNLAccountOpenItemDetailTabSheet, null);
			this.DebitNLAccountOpenItemDetailTabSheet.Controls.Add(this.DebitNLAccountOpenItemDetailPanel);
			this.DebitNLAccountOpenItemDetailTabSheet.ImageIndex = 8;
			this.DebitNLAccountOpenItemDetailTabSheet.Location = new System.Drawing.Point(4, 40);
			this.DebitNLAccountOpenItemDetailTabSheet.Name = "DebitNLAccountOpenItemDetailTabSheet";
			this.DebitNLAccountOpenItemDetailTabSheet.Size = new System.Drawing.Size(884, 475);
			this.DebitNLAccountOpenItemDetailTabSheet.TabIndex = 8;
			this.DebitNLAccountOpenItemDetailTabSheet.Text = "DebitNLAccountOpenItemDetailTabSheet";
			//
			//DebitNLAccountOpenItemDetailPanel
			//
			this.DebitNLAccountOpenItemDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DebitNLAccountOpenItemDetailPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DebitNLAccountOpenItemDetailPanel.Location = new System.Drawing.Point(0, 0);
			this.DebitNLAccountOpenItemDetailPanel.Name = "DebitNLAccountOpenItemDetailPanel";
			this.DebitNLAccountOpenItemDetailPanel.Size = new System.Drawing.Size(884, 475);
			this.DebitNLAccountOpenItemDetailPanel.TabIndex = 0;
			//
			//toolStripStatusLabel1
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "\'Last changed\'";
			//
			//toolStripStatusLabel2
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(349, 19);
			this.toolStripStatusLabel2.Spring = true;
			//
			//toolStripStatusLabel3
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(349, 19);
			this.toolStripStatusLabel3.Spring = true;
			//
			//BoStatusBar
			//
			this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusLabel2,
			this.toolStripStatusLabel3});
			this.BoStatusBar.Location = new System.Drawing.Point(0, 576);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(800, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			//
			//ActionList1
			//
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.Actions.Add(this.SaveUnfinishedAction);
			this.ActionList1.Actions.Add(this.CancelAction);
			this.ActionList1.Actions.Add(this.SearchAction);
			this.ActionList1.Actions.Add(this.CloseWithoutCloseBatchAction);
			this.ActionList1.Actions.Add(this.ChartOfAccountsAction);
			this.ActionList1.Actions.Add(this.NLAllocationAction);
			this.ActionList1.Actions.Add(this.LoadOpenItemsAction);
			this.ActionList1.Actions.Add(this.ArchiveAction);
			this.ActionList1.Actions.Add(this.ActionCallArchive);
			this.ActionList1.Actions.Add(this.ActionCallNativeArchive);
			this.ActionList1.Actions.Add(this.InvoiceLoopReferenceNumberAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopDocumentDateAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopDocumentTypeAction);
			this.ActionList1.Actions.Add(this.InvoiceLoopTransactionDateAction);
			this.ActionList1.Actions.Add(this.PrintBatchAction);
			this.ActionList1.Actions.Add(this.PrintPostingDocumentAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(444, 36);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			//
			//StopAction
			//
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.StopAction.Text = "Stop";
			this.StopAction.ToolTipText = "Stop Loading";
			this.StopAction.Execute += StopActionExecute;
			//
			//SaveUnfinishedAction
			//
			this.SaveUnfinishedAction.Category = "";
			this.SaveUnfinishedAction.Checked = false;
			this.SaveUnfinishedAction.ID = "SaveUnfinishedAction";
			this.SaveUnfinishedAction.ImageIndex = 54;
			this.SaveUnfinishedAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.SaveUnfinishedAction.Text = "Save Unfinished";
			this.SaveUnfinishedAction.ToolTipText = "Save Unfinished";
			this.SaveUnfinishedAction.Execute += SaveUnfinishedActionExecute;
			//
			//CancelAction
			//
			this.CancelAction.Category = "";
			this.CancelAction.Checked = false;
			this.CancelAction.ID = "CancelAction";
			this.CancelAction.ImageIndex = 47;
			this.CancelAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.CancelAction.Text = "Cancel";
			this.CancelAction.ToolTipText = "Cancel";
			this.CancelAction.Execute += CancelActionExecute;
			//
			//SearchAction
			//
			this.SearchAction.Category = "";
			this.SearchAction.Checked = false;
			this.SearchAction.ID = "SearchAction";
			this.SearchAction.ImageIndex = 13;
			this.SearchAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.SearchAction.Text = "Search";
			this.SearchAction.ToolTipText = "Search Transaction";
			this.SearchAction.Execute += SearchActionExecute;
			//
			//CloseWithoutCloseBatchAction
			//
			this.CloseWithoutCloseBatchAction.Category = "";
			this.CloseWithoutCloseBatchAction.Checked = false;
			this.CloseWithoutCloseBatchAction.ID = "CloseWithoutCloseBatchAction";
			this.CloseWithoutCloseBatchAction.ImageIndex = 61;
			this.CloseWithoutCloseBatchAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.CloseWithoutCloseBatchAction.Text = "Close Without Closing Batch";
			this.CloseWithoutCloseBatchAction.ToolTipText = "Close Without Closing Batch";
			this.CloseWithoutCloseBatchAction.Execute += CloseWithoutCloseBatchActionExecute;
			//
			//ChartOfAccountsAction
			//
			this.ChartOfAccountsAction.Category = "";
			this.ChartOfAccountsAction.Checked = false;
			this.ChartOfAccountsAction.ID = "ChartOfAccountsAction";
			this.ChartOfAccountsAction.ImageIndex = 36;
			this.ChartOfAccountsAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.ChartOfAccountsAction.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsAction.ToolTipText = "Open Chart of Accounts";
			this.ChartOfAccountsAction.Execute += ChartOfAccountsActionExecute;
			//
			//NLAllocationAction
			//
			this.NLAllocationAction.Category = "";
			this.NLAllocationAction.Checked = false;
			this.NLAllocationAction.ID = "NLAllocationAction";
			this.NLAllocationAction.ImageIndex = 50;
			this.NLAllocationAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.NLAllocationAction.Text = "Open N/L Allocation";
			this.NLAllocationAction.ToolTipText = "Open N/L Allocation";
			this.NLAllocationAction.Execute += NLAllocationActionExecute;
			//
			//LoadOpenItemsAction
			//
			this.LoadOpenItemsAction.Category = "";
			this.LoadOpenItemsAction.Checked = false;
			this.LoadOpenItemsAction.ID = "LoadOpenItemsAction";
			this.LoadOpenItemsAction.ImageIndex = 69;
			this.LoadOpenItemsAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.LoadOpenItemsAction.Text = "Load Open Items";
			this.LoadOpenItemsAction.ToolTipText = "Load Open Items";
			this.LoadOpenItemsAction.Execute += LoadOpenItemsActionExecute;
			//
			//InvoiceLoopTransactionDateAction
			//
			this.InvoiceLoopTransactionDateAction.Category = "InputLoop";
			this.InvoiceLoopTransactionDateAction.Checked = false;
			this.InvoiceLoopTransactionDateAction.ID = "InvoiceLoopTransactionDateAction";
			this.InvoiceLoopTransactionDateAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.InvoiceLoopTransactionDateAction.Text = "Transaction Date";
			this.InvoiceLoopTransactionDateAction.ToolTipText = "";
			this.InvoiceLoopTransactionDateAction.Execute += InvoiceLoopTransactionDateActionExecute;
			//
			//InvoiceLoopDocumentTypeAction
			//
			this.InvoiceLoopDocumentTypeAction.Category = "InputLoop";
			this.InvoiceLoopDocumentTypeAction.Checked = false;
			this.InvoiceLoopDocumentTypeAction.ID = "InvoiceLoopDocumentTypeAction";
			this.InvoiceLoopDocumentTypeAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.InvoiceLoopDocumentTypeAction.Text = "Document Type";
			this.InvoiceLoopDocumentTypeAction.ToolTipText = "";
			this.InvoiceLoopDocumentTypeAction.Execute += InvoiceLoopDocumentTypeActionExecute;
			//
			//InvoiceLoopDocumentDateAction
			//
			this.InvoiceLoopDocumentDateAction.Category = "InputLoop";
			this.InvoiceLoopDocumentDateAction.Checked = false;
			this.InvoiceLoopDocumentDateAction.ID = "InvoiceLoopDocumentDateAction";
			this.InvoiceLoopDocumentDateAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.InvoiceLoopDocumentDateAction.Text = "Document Date";
			this.InvoiceLoopDocumentDateAction.ToolTipText = "";
			this.InvoiceLoopDocumentDateAction.Execute += InvoiceLoopDocumentDateActionExecute;
			//
			//InvoiceLoopReferenceNumberAction
			//
			this.InvoiceLoopReferenceNumberAction.Category = "InputLoop";
			this.InvoiceLoopReferenceNumberAction.Checked = false;
			this.InvoiceLoopReferenceNumberAction.ID = "InvoiceLoopReferenceNumberAction";
			this.InvoiceLoopReferenceNumberAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.InvoiceLoopReferenceNumberAction.Text = "Reference Number";
			this.InvoiceLoopReferenceNumberAction.ToolTipText = "";
			this.InvoiceLoopReferenceNumberAction.Execute += InvoiceLoopReferenceNumberActionExecute;
			//
			//ArchiveAction
			//
			this.ArchiveAction.Category = "";
			this.ArchiveAction.Checked = false;
			this.ArchiveAction.ID = "ArchiveAction";
			this.ArchiveAction.ImageIndex = 100;
			this.ArchiveAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.ArchiveAction.Text = "Archive";
			this.ArchiveAction.ToolTipText = "";
			this.ArchiveAction.Execute += ArchiveActionExecute;
			//
			//ActionCallArchive
			//
			this.ActionCallArchive.Category = "";
			this.ActionCallArchive.Checked = false;
			this.ActionCallArchive.ID = "ActionCallArchive";
			this.ActionCallArchive.ImageIndex = 65;
			this.ActionCallArchive.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.ActionCallArchive.Text = "Archivierten Beleg anzeigen";
			this.ActionCallArchive.ToolTipText = "Archivierte Belege anzeigen";
			this.ActionCallArchive.Execute += ActionCallArchiveExecute;
			//
			//ActionCallNativeArchive
			//
			this.ActionCallNativeArchive.Category = "";
			this.ActionCallNativeArchive.Checked = false;
			this.ActionCallNativeArchive.ID = "ActionCallNativeArchive";
			this.ActionCallNativeArchive.ImageIndex = 38;
			this.ActionCallNativeArchive.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.ActionCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.Execute += ActionCallNativeArchiveExecute;
			//
			//PrintBatchAction
			//
			this.PrintBatchAction.Category = "Print";
			this.PrintBatchAction.Checked = false;
			this.PrintBatchAction.ID = "PrintBatchAction";
			this.PrintBatchAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.PrintBatchAction.Text = "Print Batch";
			this.PrintBatchAction.ToolTipText = "";
			this.PrintBatchAction.Execute += PrintBatchActionExecute;
			//
			//PrintPostingDocumentAction
			//
			this.PrintPostingDocumentAction.Category = "Print";
			this.PrintPostingDocumentAction.Checked = false;
			this.PrintPostingDocumentAction.ID = "PrintPostingDocumentAction";
			this.PrintPostingDocumentAction.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.PrintPostingDocumentAction.Text = "Print Posting Documents";
			this.PrintPostingDocumentAction.ToolTipText = "";
			this.PrintPostingDocumentAction.Execute += PrintPostingDocumentActionExecute;
			//
			//PrintPostingDocument1
			//
			this.ActionList1.SetAction(this.PrintPostingDocument1, this.PrintPostingDocumentAction);
			this.PrintPostingDocument1.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintPostingDocument1.Name = "PrintPostingDocument1";
			this.PrintPostingDocument1.Size = new System.Drawing.Size(206, 22);
			this.PrintPostingDocument1.Text = "Print Posting Documents";
			//
			//PrintBatch1
			//
			this.ActionList1.SetAction(this.PrintBatch1, this.PrintBatchAction);
			this.PrintBatch1.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintBatch1.Name = "PrintBatch1";
			this.PrintBatch1.Size = new System.Drawing.Size(206, 22);
			this.PrintBatch1.Text = "Print Batch";
			//
			//ExtraMenuItem
			//
			this.ActionList1.SetAction(this.ExtraMenuItem, null);
			this.ExtraMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SaveUnfinished2,
			this.Cancel1,
			this.Search1,
			this.CloseWithoutClosingBatch1,
			this.ChartOfAccountsAction1,
			this.OpenNLAllocation1,
			this.LoadOpenItems1});
			this.ExtraMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.ExtraMenuItem.MergeIndex = 6;
			this.ExtraMenuItem.Name = "ExtraMenuItem";
			this.ExtraMenuItem.Size = new System.Drawing.Size(49, 20);
			this.ExtraMenuItem.Text = "E&xtras";
			//
			//SaveUnfinished2
			//
			this.ActionList1.SetAction(this.SaveUnfinished2, this.SaveUnfinishedAction);
			this.SaveUnfinished2.Image = ((System.Drawing.Image)(resources.GetObject("SaveUnfinished2.Image")));
			this.SaveUnfinished2.ImageTransparentColor = System.Drawing.Color.White;
			this.SaveUnfinished2.Name = "SaveUnfinished2";
			this.SaveUnfinished2.Size = new System.Drawing.Size(225, 22);
			this.SaveUnfinished2.Text = "Save Unfinished";
			this.SaveUnfinished2.ToolTipText = "Save Unfinished";
			//
			//Cancel1
			//
			this.ActionList1.SetAction(this.Cancel1, this.CancelAction);
			this.Cancel1.Image = ((System.Drawing.Image)(resources.GetObject("Cancel1.Image")));
			this.Cancel1.ImageTransparentColor = System.Drawing.Color.White;
			this.Cancel1.Name = "Cancel1";
			this.Cancel1.Size = new System.Drawing.Size(225, 22);
			this.Cancel1.Text = "Cancel";
			this.Cancel1.ToolTipText = "Cancel";
			//
			//Search1
			//
			this.ActionList1.SetAction(this.Search1, this.SearchAction);
			this.Search1.Image = ((System.Drawing.Image)(resources.GetObject("Search1.Image")));
			this.Search1.ImageTransparentColor = System.Drawing.Color.White;
			this.Search1.Name = "Search1";
			this.Search1.Size = new System.Drawing.Size(225, 22);
			this.Search1.Text = "Search";
			this.Search1.ToolTipText = "Search Transaction";
			//
			//CloseWithoutClosingBatch1
			//
			this.ActionList1.SetAction(this.CloseWithoutClosingBatch1, this.CloseWithoutCloseBatchAction);
			this.CloseWithoutClosingBatch1.Image = ((System.Drawing.Image)(resources.GetObject("CloseWithoutClosingBatch1.Image")));
			this.CloseWithoutClosingBatch1.ImageTransparentColor = System.Drawing.Color.White;
			this.CloseWithoutClosingBatch1.Name = "CloseWithoutClosingBatch1";
			this.CloseWithoutClosingBatch1.Size = new System.Drawing.Size(225, 22);
			this.CloseWithoutClosingBatch1.Text = "Close Without Closing Batch";
			this.CloseWithoutClosingBatch1.ToolTipText = "Close Without Closing Batch";
			//
			//ChartOfAccountsAction1
			//
			this.ActionList1.SetAction(this.ChartOfAccountsAction1, this.ChartOfAccountsAction);
			this.ChartOfAccountsAction1.Image = ((System.Drawing.Image)(resources.GetObject("ChartOfAccountsAction1.Image")));
			this.ChartOfAccountsAction1.ImageTransparentColor = System.Drawing.Color.White;
			this.ChartOfAccountsAction1.Name = "ChartOfAccountsAction1";
			this.ChartOfAccountsAction1.Size = new System.Drawing.Size(225, 22);
			this.ChartOfAccountsAction1.Text = "ChartOfAccountsAction";
			this.ChartOfAccountsAction1.ToolTipText = "Open Chart of Accounts";
			//
			//OpenNLAllocation1
			//
			this.ActionList1.SetAction(this.OpenNLAllocation1, this.NLAllocationAction);
			this.OpenNLAllocation1.Image = ((System.Drawing.Image)(resources.GetObject("OpenNLAllocation1.Image")));
			this.OpenNLAllocation1.ImageTransparentColor = System.Drawing.Color.White;
			this.OpenNLAllocation1.Name = "OpenNLAllocation1";
			this.OpenNLAllocation1.Size = new System.Drawing.Size(225, 22);
			this.OpenNLAllocation1.Text = "Open N/L Allocation";
			this.OpenNLAllocation1.ToolTipText = "Open N/L Allocation";
			//
			//LoadOpenItems1
			//
			this.ActionList1.SetAction(this.LoadOpenItems1, this.LoadOpenItemsAction);
			this.LoadOpenItems1.Image = ((System.Drawing.Image)(resources.GetObject("LoadOpenItems1.Image")));
			this.LoadOpenItems1.ImageTransparentColor = System.Drawing.Color.White;
			this.LoadOpenItems1.Name = "LoadOpenItems1";
			this.LoadOpenItems1.Size = new System.Drawing.Size(225, 22);
			this.LoadOpenItems1.Text = "Load Open Items";
			this.LoadOpenItems1.ToolTipText = "Load Open Items";
			//
			//FormTranslator
			//
			this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
			this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FormTranslator.DifferentParent = null;
			this.FormTranslator.Location = new System.Drawing.Point(10, 10);
			this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.Module = "NominalLedgerTransaction";
			this.FormTranslator.Name = "FormTranslator";
			this.FormTranslator.ParentControl = this;
			this.FormTranslator.Size = new System.Drawing.Size(26, 26);
			this.FormTranslator.TabIndex = 4;
			//
			//ToolbarTranslator
			//
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point(20, 10);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 5;
			this.ToolbarTranslator.OnStartTranslate += ToolbarTranslator_OnStartTranslate;
			//
			//VHelpInfo1
			//
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "NLJournalTransaction";
			this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 6;
			//
			//ChartOfAccountsObjectDetails
			//
			this.ChartOfAccountsObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartOfAccountsObjectDetails.BackgroundImage")));
			this.ChartOfAccountsObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ChartOfAccountsObjectDetails.FormClassName = "TVNominalLedgerForm";
			this.ChartOfAccountsObjectDetails.ListStateGridName = "Grid";
			this.ChartOfAccountsObjectDetails.Location = new System.Drawing.Point(192, 225);
			this.ChartOfAccountsObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
			this.ChartOfAccountsObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
			this.ChartOfAccountsObjectDetails.ModuleType = ((VarCom10.EnumModuleType)(EnumModuleType.MT_Unknown));
			this.ChartOfAccountsObjectDetails.Name = "ChartOfAccountsObjectDetails";
			this.ChartOfAccountsObjectDetails.ObjectID = null;
			this.ChartOfAccountsObjectDetails.OIDCompany = null;
			this.ChartOfAccountsObjectDetails.PackageName = "Nomledger.bpl";
			this.ChartOfAccountsObjectDetails.Parameter = null;
			this.ChartOfAccountsObjectDetails.Size = new System.Drawing.Size(24, 24);
			this.ChartOfAccountsObjectDetails.SlaveComponentName = null;
			this.ChartOfAccountsObjectDetails.SwitchToDetail = false;
			this.ChartOfAccountsObjectDetails.TabIndex = 7;
			this.ChartOfAccountsObjectDetails.UseExisting = true;
			//
			//PrintPopupMenu
			//
			this.PrintPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.PrintPostingDocument1,
			this.PrintBatch1});
			this.PrintPopupMenu.Name = "PrintPopupMenu";
			this.PrintPopupMenu.Size = new System.Drawing.Size(207, 48);
			//
			//TransactionSearchObjectDetails
			//
			this.TransactionSearchObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TransactionSearchObjectDetails.BackgroundImage")));
			this.TransactionSearchObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TransactionSearchObjectDetails.FormClassName = null;
			this.TransactionSearchObjectDetails.ListStateGridName = null;
			this.TransactionSearchObjectDetails.Location = new System.Drawing.Point(208, 88);
			this.TransactionSearchObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.ModuleType = ((VarCom10.EnumModuleType)(EnumModuleType.MT_Accounting));
			this.TransactionSearchObjectDetails.Name = "TransactionSearchObjectDetails";
			this.TransactionSearchObjectDetails.ObjectID = null;
			this.TransactionSearchObjectDetails.OIDCompany = null;
			this.TransactionSearchObjectDetails.PackageName = null;
			this.TransactionSearchObjectDetails.Parameter = null;
			this.TransactionSearchObjectDetails.Size = new System.Drawing.Size(24, 24);
			this.TransactionSearchObjectDetails.SlaveComponentName = null;
			this.TransactionSearchObjectDetails.SwitchToDetail = false;
			this.TransactionSearchObjectDetails.TabIndex = 9;
			this.TransactionSearchObjectDetails.UseExisting = false;
			//
			//MainMenu1
			//
			this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ExtraMenuItem});
			this.MainMenu1.Location = new System.Drawing.Point(0, 27);
			this.MainMenu1.Name = "MainMenu1";
			this.MainMenu1.Size = new System.Drawing.Size(892, 24);
			this.MainMenu1.TabIndex = 11;
			this.MainMenu1.Visible = false;
			//
			//TVNominalLedgerTransactionForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.MainMenu1);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.FormTranslator);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ChartOfAccountsObjectDetails);
			this.Controls.Add(this.TransactionSearchObjectDetails);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Location = new System.Drawing.Point(269, 161);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "TVNominalLedgerTransactionForm";
			this.Size = new System.Drawing.Size(800, 600);
			this.Tag = "1000";
			this.Text = "NominalLedgerTransaction";
			this.FormClosed += FormDestroy;
			this.FormClosing += FormCloseQuery;
			this.Shown += TVNominalLedgerTransactionForm_Shown;
			this.Load += TVNominalLedgerTransactionForm_Load;
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.InputLoopPopupMenu.ResumeLayout(false);
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.BatchTabSheet.ResumeLayout(false);
			this.SearchTabSheet.ResumeLayout(false);
			this.SearchDetailTabSheet.ResumeLayout(false);
			this.NLAllocationListTabSheet.ResumeLayout(false);
			this.NLAllocationDetailTabSheet.ResumeLayout(false);
			this.NLAdjustmentDetailTabSheet.ResumeLayout(false);
			this.CreditNLOpenItemDetailTabSheet.ResumeLayout(false);
			this.DebitNLAccountOpenItemDetailTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.PrintPopupMenu.ResumeLayout(false);
			this.MainMenu1.ResumeLayout(false);
			this.MainMenu1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Disposes the allocation helper, the five states and then the controller. Nulling the
		/// controller afterwards makes the handlers that test it for null do nothing once the form
		/// is gone.
		/// </summary>
		private void FormDestroy(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (mNLAllocationFormHelper != null)
			{
				mNLAllocationFormHelper.Dispose();
			}
			if (mNominalLedgerTransactionBatchListState != null)
			{
				mNominalLedgerTransactionBatchListState.Dispose();
			}
			if (mNominalLedgerTransactionDetailState != null)
			{
				mNominalLedgerTransactionDetailState.Dispose();
			}
			if (mNominalLedgerTransactionListState != null)
			{
				mNominalLedgerTransactionListState.Dispose();
			}
			if (mNominalLedgerTransactionSearchListState != null)
			{
				mNominalLedgerTransactionSearchListState.Dispose();
			}
			if (mNominalLedgerTransactionSearchDetailState != null)
			{
				mNominalLedgerTransactionSearchDetailState.Dispose();
			}
			if (mNominalLedgerTransactionController != null)
			{
				mNominalLedgerTransactionController.Dispose();
			}
			// With this field null, UpdateVActions and the input-loop handlers do nothing.
			mNominalLedgerTransactionController = null;
		}
		private void FormCloseQuery(System.Object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			bool CanClose = true;
			// The controller is asked only when the batch list is not the current page. On the
			// batch list, only the batch list state decides whether the window may close.
			if (!mNominalLedgerTransactionBatchListState.IsCurrentState())
			{
				CanClose = mNominalLedgerTransactionController.OnClose();
			}
			// The single & is deliberate: the batch list state's OnClose must run even when the
			// controller has already refused to close. Either one can veto the close.
			CanClose = CanClose & mNominalLedgerTransactionBatchListState.OnClose();
			// Example: on the detail page the controller returns false and the batch list state
			// returns true, so CanClose is false and the close is cancelled. If both return true,
			// the window closes.
			e.Cancel = CanClose == false;
		}
		/// <summary>
		/// The four input-loop actions behave like a radio group: each handler checks itself and
		/// clears the other three. A new loop option must be added to all four handlers.
		/// </summary>
		private void InvoiceLoopReferenceNumberActionExecute(System.Object Sender, System.EventArgs e)
		{
			// The controller is asked to loop over the reference number only when it exists. The
			// other three handlers follow the same pattern for their fields.
			if (mNominalLedgerTransactionController != null)
			{
				mNominalLedgerTransactionController.LoopReferenceNumber();
			}
			// The check marks are updated even when there is no controller, so the menu still
			// shows the chosen field.
			InvoiceLoopReferenceNumberAction.Checked = true;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentTypeAction.Checked = false;
		}
		private void InvoiceLoopDocumentDateActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mNominalLedgerTransactionController != null)
			{
				mNominalLedgerTransactionController.LoopDocumentDate();
			}
			InvoiceLoopDocumentDateAction.Checked = true;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
		}
		private void InvoiceLoopTransactionDateActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mNominalLedgerTransactionController != null)
			{
				mNominalLedgerTransactionController.LoopTransactionDate();
			}
			InvoiceLoopTransactionDateAction.Checked = true;
			InvoiceLoopDocumentTypeAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
		}
		private void InvoiceLoopDocumentTypeActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mNominalLedgerTransactionController != null)
			{
				mNominalLedgerTransactionController.LoopDocumentType();
			}
			InvoiceLoopDocumentTypeAction.Checked = true;
			InvoiceLoopTransactionDateAction.Checked = false;
			InvoiceLoopDocumentDateAction.Checked = false;
			InvoiceLoopReferenceNumberAction.Checked = false;
		}
		/// <summary>
		/// The same print path as DoPrint, but the export format is set to archive, and printing
		/// goes through the controller.
		/// </summary>
		private void ArchiveActionExecute(System.Object Sender, System.EventArgs e)
		{
			VPrintHelper PrintHelper = null;
			VarCom10.VState CurrentState = null;
			PrintHelper = null;
			CurrentState = GetDocumentController().GetCurrentState();
			if (CurrentState != null)
			{
				PrintHelper = CurrentState.GetPrintHelper();
				if (PrintHelper != null)
				{
					// RE_Archive replaces the export format, and the show setting is passed back
					// unchanged.
					PrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.RE_Archive, PrintHelper.GetShow());
					GetDocumentController().Print();
				}
			}
		}
		/// <summary>
		/// Forwards the sender unchanged, so ActionCallArchiveExecute can tell from it that the
		/// native archive was requested.
		/// </summary>
		private void ActionCallNativeArchiveExecute(System.Object Sender, System.EventArgs e)
		{
			ActionCallArchiveExecute(Sender, e);
		}
		/// <summary>
		/// The sender can be either the action or its toolbar button. Both forms of the
		/// native-archive entry select the native archive, and everything else uses the default
		/// one.
		/// </summary>
		private void ActionCallArchiveExecute(System.Object Sender, System.EventArgs e)
		{
			bool nativeArchiv = false;
			VarCom10.VState curState = null;
			Burkovsky.Controls.TTntAction tntAction = Sender as Burkovsky.Controls.TTntAction;
			ToolStripButton tb = null;
			if (tntAction == null)
			{
				// Tested only when the sender is not an action. A sender that is neither action
				// nor button leaves both null and falls back to the default archive.
				tb = Sender as ToolStripButton;
			}
			if ((tntAction != null && tntAction == ActionCallNativeArchive) || (tb != null && tb == ToolButtonCallNativeArchive))
			{
				nativeArchiv = true;
			}
			curState = mNominalLedgerTransactionController.GetCurrentState();
			// On the batch list page neither branch matches and nothing is called.
			// IsArchiveEnabled keeps both entries off there.
			if (mNominalLedgerTransactionDetailState == curState || mNominalLedgerTransactionListState == curState)
			{
				mNominalLedgerTransactionListState.CallArchive(nativeArchiv);
			}
			else if (mNominalLedgerTransactionSearchDetailState == curState || mNominalLedgerTransactionSearchListState == curState)
			{
				mNominalLedgerTransactionSearchListState.CallArchive(nativeArchiv);
			}
		}
		/// <summary>
		/// The print type is set on the batch list state before printing, and the checked flags
		/// make this the default print entry from now on.
		/// </summary>
		private void PrintBatchActionExecute(System.Object Sender, System.EventArgs e)
		{
			PrintBatchAction.Checked = true;
			PrintPostingDocumentAction.Checked = false;
			// The print type is stored on the batch list state even when another page is current.
			// DoPrint then uses the current state's print helper.
			mNominalLedgerTransactionBatchListState.SetPrintType(NomledgerWrapper.PrintDocumentTypeEnum.PLT_Batch);
			// Goes through DoPrint, so the output is switched to PDF, and nothing prints without a
			// current state and print helper.
			DoPrint();
		}
		private void PrintPostingDocumentActionExecute(System.Object Sender, System.EventArgs e)
		{
			PrintPostingDocumentAction.Checked = true;
			PrintBatchAction.Checked = false;
			mNominalLedgerTransactionBatchListState.SetPrintType(NomledgerWrapper.PrintDocumentTypeEnum.PLT_PostingDocument);
			DoPrint();
		}
		private void LoadOpenItemsActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mNLAllocationFormHelper != null)
			{
				// The null test covers the designer case, where the constructor creates no helper.
				mNLAllocationFormHelper.LoadOpenItems();
			}
		}
		private void NLAllocationActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mNLAllocationFormHelper != null)
			{
				mNLAllocationFormHelper.OpenNLAllocation();
			}
		}
		private void ChartOfAccountsActionExecute(System.Object Sender, System.EventArgs e)
		{
			VarCom10.VState CurrentState = null;
			CurrentState = mNominalLedgerTransactionController.GetCurrentState();
			// Each of the five states is tested in turn. When none of them is current, nothing
			// opens.
			if (mNominalLedgerTransactionDetailState == CurrentState)
			{
				mNominalLedgerTransactionDetailState.ShowChartOfAccountsObjectDetails();
			}
			else if (mNominalLedgerTransactionSearchDetailState == CurrentState)
			{
				mNominalLedgerTransactionSearchDetailState.ShowChartOfAccountsObjectDetails();
			}
			else if (mNominalLedgerTransactionSearchListState == CurrentState)
			{
				mNominalLedgerTransactionSearchListState.ShowChartOfAccountsObjectDetails();
			}
			else if (mNominalLedgerTransactionBatchListState == CurrentState)
			{
				mNominalLedgerTransactionBatchListState.ShowChartOfAccountsObjectDetails();
			}
			else if (mNominalLedgerTransactionListState == CurrentState)
			{
				mNominalLedgerTransactionListState.ShowChartOfAccountsObjectDetails();
			}
		}
		/// <summary>
		/// The flag must be set before Close(), because the batch list state reads it in its
		/// OnClose during FormCloseQuery.
		/// </summary>
		private void CloseWithoutCloseBatchActionExecute(System.Object Sender, System.EventArgs e)
		{
			mNominalLedgerTransactionBatchListState.SetCloseWithoutCloseBatch(true);
			// Close raises FormClosing, which runs FormCloseQuery with the flag already set.
			Close();
		}
		private void SearchActionExecute(System.Object Sender, System.EventArgs e)
		{
			DoSearch();
		}
		private void StopActionExecute(System.Object Sender, System.EventArgs e)
		{
			// Stop, Cancel and Save Unfinished go straight to the controller without a null test.
			mNominalLedgerTransactionController.StopCallback();
		}
		private void CancelActionExecute(System.Object Sender, System.EventArgs e)
		{
			mNominalLedgerTransactionController.Cancel();
		}
		private void SaveUnfinishedActionExecute(System.Object Sender, System.EventArgs e)
		{
			mNominalLedgerTransactionController.SaveUnfinished();
		}
		/// <summary>
		/// The first open form is taken as the MDI parent. The shared navigation, save, new,
		/// delete, print and reload actions are looked up on it by name, and this form's toolbar
		/// buttons are bound to them, so those buttons follow the application-wide actions.
		/// </summary>
		private void TVNominalLedgerTransactionForm_Load(System.Object sender, System.EventArgs e)
		{
			TTntActionList parent = null;
			Burkovsky.Controls.TTntAction tntActionButton = null;
			MdiParent = System.Windows.Forms.Application.OpenForms[0];
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
			parent = null;
			tntActionButton = NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
			if (tntActionButton != null)
			{
				// The action list that owns SaveAction is the one used to bind all the buttons
				// below.
				parent = (TTntActionList)(object)tntActionButton.ActionList;
			}
			parent.SetAction(SaveButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
			parent.SetAction(BackToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
			parent.SetAction(DetailToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
			parent.SetAction(NewButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
			parent.SetAction(DeleteButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
			// PrintButton is bound to the shared PrintAction. Its drop-down entries keep the
			// form's own print actions.
			parent.SetAction(PrintButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
			parent.SetAction(FirstToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
			parent.SetAction(UpToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
			parent.SetAction(DownToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
			parent.SetAction(LastToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
			parent.SetAction(ReloadToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));
		}
		/// <summary>
		/// When the toolbar is translated, the last entry of the Extras menu is replaced by an
		/// entry carrying the translated "Cursor Focus" text. That entry shares its drop-down with
		/// the input-loop toolbar button, so both show the same four field choices.
		/// </summary>
		private void ToolbarTranslator_OnStartTranslate(System.Object sender, string Module)
		{
			// Lets the shared drop-down take part in menu merging once it hangs under the Extras
			// menu.
			CursorFocus1.DropDown.AllowMerge = true;
			// Only the "Cursor Focus" entry of an earlier translation is replaced (not "Load Open Items").
			ToolStripMenuItem lastItem = ExtraMenuItem.DropDownItems[ExtraMenuItem.DropDownItems.Count - 1] as ToolStripMenuItem;
			if (lastItem != null && lastItem.DropDown == CursorFocus1.DropDown)
				ExtraMenuItem.DropDownItems.RemoveAt(ExtraMenuItem.DropDownItems.Count - 1);
			// Add(string) lets the drop-down create its default item, a ToolStripMenuItem, which
			// the next line casts. Example: on the first translation the last entry is Load Open
			// Items, nothing is removed, and the count grows from 7 to 8. On the next translation
			// the added entry is removed and added again, so the count stays 8.
			ExtraMenuItem.DropDownItems.Add(CursorFocus1.Text);
			((ToolStripMenuItem) ExtraMenuItem.DropDownItems[ExtraMenuItem.DropDownItems.Count - 1]).DropDown = CursorFocus1.DropDown;
			// The toolbar button shows the same drop-down and the translated text, so both offer
			// identical field choices.
			InputLoopToolButton.DropDown = CursorFocus1.DropDown;
			InputLoopToolButton.Text = CursorFocus1.Text;
		}
		/// <summary>
		/// Once the window is shown, focus goes to the transaction date panel of the detail page,
		/// but only if it can take focus there.
		/// </summary>
		private void TVNominalLedgerTransactionForm_Shown(System.Object sender, System.EventArgs e)
		{
			if (NominalLedgerTransactionDetailFrame_0.VTransactionDateFinancialYearPanel1.CanFocus)
			{
				NominalLedgerTransactionDetailFrame_0.VTransactionDateFinancialYearPanel1.Focus();
			}
		}
		/// <summary>
		/// Components are disposed inside try, so the base Dispose still runs if one of them
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path the components container is left alone, and only the base
				// class cleans up.
				base.Dispose(false);
			}
		}
	}
}
