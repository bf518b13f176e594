/*
 * Hosts an invoice allocation document in a page control without tabs, where each of six panels is
 * driven by its own state object. The constructor only builds the designer layout. Initialize then
 * creates the states in dependency order, registers them with one controller, links their
 * navigation, gives each a page index and binds each panel to its state before making the list the
 * starting state. The controller reports which actions are allowed, and UpdateVActions turns that
 * into enabled toolbar buttons. The Add key is handled in two steps, KeyDown then KeyPress.
 * Closing is vetoed by the controller, and once closed the states and controller are disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VarCom10;
using PersonalAccWrapper;
using NomledgerWrapper;
using Nomledger;
using ForwardSoftware.Windows.Forms;
using System.Runtime.ExceptionServices;
using FrameworkWrapper;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Subclasses can override GetPAType to change the allocation types loaded and can read
	/// IsDownPaymentRequestAllocationForm; the other overrides are called through the TVDocument
	/// base.
	/// </summary>
	public class TVInvoiceAllocationForm : VarCom10.TVDocument
    {
		/// <summary>
		/// Builds the designer layout only. The allocation states are wired later, in Initialize,
		/// so the state fields stay null until that runs.
		/// </summary>
		public TVInvoiceAllocationForm()
		{
			// Starts cleared so the first KeyPress passes through unless HandleKeyDown has seen
			// the Add key.
			mDiscardKey = false;

			// If InitializeComponent throws, the finally block disposes the half-built form so its
			// components are not left alive.
			bool isSuccessful = false;
			try
			{
				// This call is required by the Windows Form Designer.
				InitializeComponent();
				
				// Fixes the designer height and then the designer width as the minimum size, so
				// the window can grow but never shrink below its initial layout.
				MinimumSize = new Size(MinimumSize.Width, Height);
				// For example, if the form measures 1073 by 746 after InitializeComponent,
				// MinimumSize ends as 1073 by 746, whatever the designer had set before.
				MinimumSize = new Size(Width, MinimumSize.Height);

				// Reached only when both layout steps finished, so the finally block leaves a
				// complete form alone.
				isSuccessful = true;
			}
			finally
			{
				if (!isSuccessful)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Construction order matters here. Each state is passed the states created before it, so
		/// the list state comes first, then payment proposals, then detail, then adjustments, open
		/// item and remainder.
		/// </summary>
		public override void Initialize()
		{
			// The controller receives this form, and every state below is created with this same
			// controller.
			mInvoiceAllocationController = new InvoiceAllocationController(this);

			// The list state drives the list frame and is the first link in the data chain.
			mInvoiceAllocationListState = new InvoiceAllocationListState(VInvoiceAllocationListFrame1, mInvoiceAllocationController);
			// GetPAType is virtual, so a subclass can narrow the list to another PAType. This base
			// form shows ALL.
			mInvoiceAllocationListState.SetPAType(GetPAType());

			// The panel builds the payment proposal state from the list state.
			mPaymentProposalListState = PaymentProposalPanel_1.GetPaymentProposalListState(mInvoiceAllocationController, mInvoiceAllocationListState);

			// The detail data source reads from the payment proposal state, so detail data follows
			// the proposal selection.
			mInvoiceAllocationDetailDataSource = new InvoiceAllocationDetailDataSource(mPaymentProposalListState);
			mInvoiceAllocationDetailState = new InvoiceAllocationDetailState(
					InvoiceAllocationDetailFrame_0, mInvoiceAllocationController, mInvoiceAllocationDetailDataSource, true);

			// The detail state is passed in both of the last two state positions.
			mInvoiceAllocationAdjustmentDetailState = new InvoiceAllocationAdjustmentDetailState(
					InvoiceAllocationAdjustmentDetailFrame_0, mInvoiceAllocationController, mInvoiceAllocationDetailState, mInvoiceAllocationDetailState, true);

			// Open item data is taken from the detail state, so open items follow the current
			// allocation detail.
			mOpenItemDataSource = new OpenItemDataSource(mInvoiceAllocationDetailState);

			mOpenItemDetailState = OpenItemDetailPanel1.GetOpenItemDetailState(mInvoiceAllocationController, mOpenItemDataSource,
					mInvoiceAllocationDetailState, true);

			// The foreign-currency open item list state of the detail state is passed for both of
			// the last two arguments.
			mRemainderOpenItemDetailState = RemainderOpenItemDetailPanel_1.GetRemainderOpenItemDetailState(mInvoiceAllocationController,
					mInvoiceAllocationDetailState.GetForeignCurrencyOIListState(), mInvoiceAllocationDetailState.GetForeignCurrencyOIListState());

			// Only states registered with the controller take part in its state switching.
			mInvoiceAllocationController.AddState(mInvoiceAllocationListState);
			mInvoiceAllocationController.AddState(mPaymentProposalListState);
			mInvoiceAllocationController.AddState(mInvoiceAllocationDetailState);
			mInvoiceAllocationController.AddState(mInvoiceAllocationAdjustmentDetailState);
			mInvoiceAllocationController.AddState(mOpenItemDetailState);
			// The remainder state is registered last, after every state it was built from.
			mInvoiceAllocationController.AddState(mRemainderOpenItemDetailState);

			// UpdateVActions later enables or disables this combo box through IsCompanySelectable.
			mInvoiceAllocationController.InitCompanyComboBox(FirmaComboBox);

			// The adjustment state gets its navigator only at the end of Initialize, after the
			// starting state is set.
			mInvoiceAllocationDetailState.SetNavigator(mInvoiceAllocationListState);

			mInvoiceAllocationAdjustmentDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mInvoiceAllocationDetailState);

			// Navigation graph: list goes next to proposals, proposals next to detail, detail next
			// to adjustments and by history to open items. Adjustments, open items and remainder
			// all go back to detail.
			mInvoiceAllocationListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mPaymentProposalListState);
			mPaymentProposalListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mInvoiceAllocationDetailState);
			mPaymentProposalListState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mInvoiceAllocationListState);
			// Back from detail returns straight to the list and skips the proposals page.
			mInvoiceAllocationDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mInvoiceAllocationListState);
			mInvoiceAllocationDetailState.AddState(VarCom10.StateNavigation.NEXT_STATE, mInvoiceAllocationAdjustmentDetailState);
			mInvoiceAllocationDetailState.AddState(VarCom10.StateNavigation.HISTORY_STATE, mOpenItemDetailState);

			mOpenItemDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mInvoiceAllocationDetailState);

			// The remainder link is registered on the foreign-currency open item list state inside
			// the detail state, not on the detail state itself.
			mInvoiceAllocationDetailState.GetForeignCurrencyOIListState().AddState(
					VarCom10.StateNavigation.REMAINDER_OPENITEM_STATE, mRemainderOpenItemDetailState);

			mRemainderOpenItemDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mInvoiceAllocationDetailState);

			// These indexes must match the order the tab sheets are added to
			// VPageControlWithoutTabs1: Detail 0, Adjustment 1, List 2, OpenItem 3,
			// PaymentProposal 4, Remainder 5. Reordering the pages without updating these numbers
			// shows the wrong panel for a state.
			mInvoiceAllocationDetailState.SetPageIndex(0);
			mInvoiceAllocationAdjustmentDetailState.SetPageIndex(1);
			mInvoiceAllocationListState.SetPageIndex(2);
			mOpenItemDetailState.SetPageIndex(3);
			mPaymentProposalListState.SetPageIndex(4);
			mRemainderOpenItemDetailState.SetPageIndex(5);

			// Each panel is bound to the state that drives it only after the page indexes above
			// are set.
			InvoiceAllocationDetailFrame_0.SetState(mInvoiceAllocationDetailState);

			InvoiceAllocationAdjustmentDetailFrame_0.SetState(mInvoiceAllocationAdjustmentDetailState);

			VInvoiceAllocationListFrame1.SetState(mInvoiceAllocationListState);

			OpenItemDetailPanel1.SetState(mOpenItemDetailState);

			PaymentProposalPanel_1.SetState(mPaymentProposalListState);

			RemainderOpenItemDetailPanel_1.SetState(mRemainderOpenItemDetailState);

			// A cash transaction handed in as OID binds the list to its allocations.
			string oidParameter = "OID";
			// The parameter name is passed by reference, and the result becomes the list frame's
			// cash object ID before the list state starts.
			VInvoiceAllocationListFrame1.CashObjectDetails.ObjectID = mInvoiceAllocationController.GetParameterValue(ref oidParameter);

			// Selects the list as the starting state. This runs only after every state is
			// registered, linked and bound to its panel.
			mInvoiceAllocationController.SetState(mInvoiceAllocationListState);

			// transferr adjustment states
			mInvoiceAllocationAdjustmentDetailState.SetNavigator(mInvoiceAllocationDetailState.GetAdjustmentsListState());
		}

		/// <summary>
		/// Called with the page index each state was given in Initialize.
		/// </summary>
		public override void SetActivePageIndex(int index)
		{
			// The page control shows no tabs, so setting this index is how the visible page
			// changes when a state is selected.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		/// <summary>
		/// Uses the detail and list states, so this must be called after Initialize. Before that,
		/// those fields are still null.
		/// </summary>
		public void SetDownPaymentRequestAllocationForm([MarshalAs(UnmanagedType.U1)] bool isDownPaymentRequestAllocationForm)
		{
			// Kept for IsDownPaymentRequestAllocationForm and passed on to the two states that act
			// on it.
			mIsDownPaymentRequestAllocationForm = isDownPaymentRequestAllocationForm;
			mInvoiceAllocationDetailState.SetDownPaymentRequestAllocationForm(isDownPaymentRequestAllocationForm);
			mInvoiceAllocationListState.SetDownPaymentRequestAllocationForm(isDownPaymentRequestAllocationForm);
		}

		/// <summary>Enables the shared actions of the main window as the controller allows them.</summary>
		public override void UpdateVActions()
		{
			// The controller is null before Initialize and after FormDestroy, and in both cases no
			// toolbar state is changed.
			if (mInvoiceAllocationController == null)
				return;
			FirmaComboBox.Enabled = mInvoiceAllocationController.IsCompanySelectable();
			// Back and Detail follow whether the current state has a previous or next state
			// registered.
			SetBack(mInvoiceAllocationController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
			SetDetail(mInvoiceAllocationController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));
			// First and Previous share one condition and Next and Last share another. On the first
			// of several items only Next and Last stay enabled. With one item all four are off.
			SetFirst(!mInvoiceAllocationController.IsFirstItem());
			SetPrevious(!mInvoiceAllocationController.IsFirstItem());
			SetNext(!mInvoiceAllocationController.IsLastItem());
			SetLast(!mInvoiceAllocationController.IsLastItem());
			SetSave(mInvoiceAllocationController.IsSaveable());
			SetNew(mInvoiceAllocationController.IsCreateable());
			SetDelete(mInvoiceAllocationController.IsDeleteable());
			SetPrint(mInvoiceAllocationController.IsPrintable());
			SetReload(mInvoiceAllocationController.IsReloadable());
			// DoneAction also drives DoneToolButton and the SettoDone1 menu item, because both are
			// bound to it in InitializeComponent.
			DoneAction.Enabled = mInvoiceAllocationListState.IsCurrentState() && mInvoiceAllocationListState.CanSetToDone();
		}

		public override VarCom10.VDocumentController GetDocumentController()
		{
			// Returns the controller typed as the base document controller.
			VarCom10.VDocumentController controller = mInvoiceAllocationController;
			return controller;
		}

		/// <summary>
		/// Completes the Add-key handling begun in HandleKeyDown. KeyPress arrives after KeyDown,
		/// so the flag set there marks this press. Setting Handled keeps the '+' character out of
		/// the focused control, and the current state gets VK_ADD_KEY_PRESSED_EVENT instead. The
		/// flag is cleared so later presses pass through normally.
		/// </summary>
		public override void HandleKeyPressed(Object sender, KeyPressEventArgs e)
		{
			VarCom10.VState state = null;

			// Base handling runs first, and only then is the Add-key flag checked.
			base.HandleKeyPressed(sender, e);

			if (mDiscardKey)
			{
				// The current state can be null, in which case the key is still suppressed but no
				// event is sent.
				state = mInvoiceAllocationController.GetCurrentState();
				e.Handled = true;
				if (state != null)
				{
					state.NotifyState(VarCom10.StateEvents.VK_ADD_KEY_PRESSED_EVENT);
				}
				mDiscardKey = false;
			}
		}

		public override void HandleKeyDown(object Sender, KeyEventArgs e)
		{
			// Base key handling always runs before the Add, Return and Right checks.
			base.HandleKeyDown(Sender, e);

			// Only sets the flag here. The character itself is suppressed in HandleKeyPressed.
			if (e.KeyCode == Keys.Add)
			{
				mDiscardKey = true;
			}
			else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
			{
				// Return and Right mark Enter as pressed only while the adjustment page is
				// current. On other pages these keys do nothing here.
				if (mInvoiceAllocationAdjustmentDetailState.IsCurrentState())
				{
					mInvoiceAllocationController.SetEnterPressed(true);
				}
			}
		}

		/// <summary>
		/// Base disposal runs from the finally block even if disposing the components throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True when called through Dispose(), when managed components may still be released.
			// False skips them and only calls the base.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}

				}
				finally
				{	
					base.Dispose(true);
				}
			}
			else
			{
				// Managed components are left alone on this path.
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Override to restrict which allocation types the list state loads. The value is read once
		/// in Initialize.
		/// </summary>
		protected virtual InvoiceAllocationListState.PAType GetPAType()
		{
			// The base form lists every allocation type.
			return InvoiceAllocationListState.PAType.ALL;
		}

		/// <summary>
		/// The result is marshalled as a one-byte boolean.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool IsDownPaymentRequestAllocationForm()
		{
			return mIsDownPaymentRequestAllocationForm;
		}

		/// <summary>
		/// Standard toolbar buttons get a null action here and are bound at Load. Tab sheets are
		/// added in the order that the indexes in Initialize rely on. Extra merges into a parent
		/// menu at position 6 while its own strip stays hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceAllocationForm));
			this.components = new System.ComponentModel.Container();
			this.ClientToolBar = new VarCom10.TVToolBar();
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
			this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ToolButton13 = new System.Windows.Forms.ToolStripSeparator();
			this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.CallbackStopToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
			this.DoneToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton10 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton11 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton12 = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCallArchive = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCallNativeArchive = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.InvoiceAllocationDetailFrame_0 = new VInvoiceAllocation.TVInvoiceAllocationDetailPanel();
			this.AdjustmentTabSheet = new System.Windows.Forms.TabPage();
			this.InvoiceAllocationAdjustmentDetailFrame_0 = new VInvoiceAllocation.TVInvoiceAllocationAdjustmentDetailPanel();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VInvoiceAllocationListFrame1 = new VInvoiceAllocation.TVInvoiceAllocationListFrame();
			this.OpenItemDetailTabSheet = new System.Windows.Forms.TabPage();
			this.OpenItemDetailPanel1 = new VInvoiceAllocation.TVOpenItemDetailPanel();
			this.PaymentProposalTabSheet = new System.Windows.Forms.TabPage();
			this.PaymentProposalPanel_1 = new VInvoiceAllocation.TVPaymentProposalListPanel();
			this.RemainderOpenItemTabSheet = new System.Windows.Forms.TabPage();
			this.RemainderOpenItemDetailPanel_1 = new VInvoiceAllocation.TVRemainderOpenItemDetailPanel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.DoneAction = new Burkovsky.Controls.TTntAction();
			this.OldOpAction = new Burkovsky.Controls.TTntAction();
			this.AllTryOPAction = new Burkovsky.Controls.TTntAction();
			this.DateTryOPAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
			this.ActionCallNativeArchive = new Burkovsky.Controls.TTntAction();
			this.Extra = new System.Windows.Forms.ToolStripMenuItem();
			this.ActionCallArchive1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ArchiviertenBeleganzeigenStandardarchiv1 = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadOpenItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AutomaticAllocationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AllocateMonthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.N1 = new System.Windows.Forms.ToolStripSeparator();
			this.SettoDone1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Archive1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.ToolBarTranslator = new VarCom10.TVTranslator();
			this.ExtraMenu = new System.Windows.Forms.MenuStrip();
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.AdjustmentTabSheet.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.OpenItemDetailTabSheet.SuspendLayout();
			this.PaymentProposalTabSheet.SuspendLayout();
			this.RemainderOpenItemTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).BeginInit();
			this.ExtraMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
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
            this.ToolButton2,
            this.FirmaComboBox,
            this.ToolButton13,
            this.ProtokollButton,
            this.ToolButton3,
            this.ReloadToolButton,
            this.CallbackStopToolButton,
            this.ToolButton9,
            this.DoneToolButton,
            this.ToolButton10,
            this.ToolButton11,
            this.ToolButton12,
            this.ToolButtonCallArchive,
            this.ToolButtonCallNativeArchive});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(1057, 27);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			// 
			// BackToolButton
			// 
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(38, 24);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			// 
			// DetailToolButton
			// 
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(44, 24);
			this.DetailToolButton.Text = "Detail";
			this.DetailToolButton.ToolTipText = "Detail";
			// 
			// ToolButton1
			// 
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size(6, 27);
			// 
			// NewButton
			// 
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(85, 24);
			this.NewButton.Text = "NewButton";
			// 
			// SaveButton
			// 
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(76, 24);
			this.SaveButton.Text = "SaveButton";
			// 
			// DeleteButton
			// 
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(84, 24);
			this.DeleteButton.Text = "DeleteButton";
			// 
			// ToolButton7
			// 
			this.ActionList1.SetAction(this.ToolButton7, null);
			this.ToolButton7.Name = "ToolButton7";
			this.ToolButton7.Size = new System.Drawing.Size(6, 27);
			// 
			// PrintButton
			// 
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(86, 24);
			this.PrintButton.Text = "PrintButton";
			// 
			// ToolButton8
			// 
			this.ActionList1.SetAction(this.ToolButton8, null);
			this.ToolButton8.Name = "ToolButton8";
			this.ToolButton8.Size = new System.Drawing.Size(6, 27);
			// 
			// FirstToolButton
			// 
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(37, 24);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			// 
			// UpToolButton
			// 
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(60, 24);
			this.UpToolButton.Text = "Previous";
			this.UpToolButton.ToolTipText = "Previous";
			// 
			// DownToolButton
			// 
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(37, 24);
			this.DownToolButton.Text = "Next";
			this.DownToolButton.ToolTipText = "Next";
			// 
			// LastToolButton
			// 
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(35, 24);
			this.LastToolButton.Text = "Last";
			this.LastToolButton.ToolTipText = "Last";
			// 
			// ToolButton2
			// 
			this.ActionList1.SetAction(this.ToolButton2, null);
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size(6, 27);
			// 
			// FirmaComboBox
			// 
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(121, 24);
			// 
			// ToolButton13
			// 
			this.ActionList1.SetAction(this.ToolButton13, null);
			this.ToolButton13.Name = "ToolButton13";
			this.ToolButton13.Size = new System.Drawing.Size(6, 27);
			// 
			// ProtokollButton
			// 
			this.ActionList1.SetAction(this.ProtokollButton, null);
			this.ProtokollButton.Name = "ProtokollButton";
			this.ProtokollButton.Size = new System.Drawing.Size(61, 24);
			this.ProtokollButton.Text = "Protokoll";
			this.ProtokollButton.Visible = false;
			// 
			// ToolButton3
			// 
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size(6, 27);
			this.ToolButton3.Visible = false;
			// 
			// ReloadToolButton
			// 
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(51, 24);
			this.ReloadToolButton.Text = "Reload";
			this.ReloadToolButton.ToolTipText = " Reload";
			// 
			// CallbackStopToolButton
			// 
			this.ActionList1.SetAction(this.CallbackStopToolButton, this.StopAction);
			this.CallbackStopToolButton.Image = ((System.Drawing.Image)(resources.GetObject("CallbackStopToolButton.Image")));
			this.CallbackStopToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.CallbackStopToolButton.Name = "CallbackStopToolButton";
			this.CallbackStopToolButton.Size = new System.Drawing.Size(106, 24);
			this.CallbackStopToolButton.Text = "Stop Fetching";
			this.CallbackStopToolButton.ToolTipText = "Stop Fetching";
			// 
			// ToolButton9
			// 
			this.ActionList1.SetAction(this.ToolButton9, null);
			this.ToolButton9.Name = "ToolButton9";
			this.ToolButton9.Size = new System.Drawing.Size(6, 27);
			// 
			// DoneToolButton
			// 
			this.ActionList1.SetAction(this.DoneToolButton, this.DoneAction);
			this.DoneToolButton.Image = ((System.Drawing.Image)(resources.GetObject("DoneToolButton.Image")));
			this.DoneToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.DoneToolButton.Name = "DoneToolButton";
			this.DoneToolButton.Size = new System.Drawing.Size(95, 24);
			this.DoneToolButton.Text = "Set to Done";
			// 
			// ToolButton10
			// 
			this.ActionList1.SetAction(this.ToolButton10, this.OldOpAction);
			this.ToolButton10.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton10.Image")));
			this.ToolButton10.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton10.Name = "ToolButton10";
			this.ToolButton10.Size = new System.Drawing.Size(67, 20);
			this.ToolButton10.Text = "Old Op";
			this.ToolButton10.ToolTipText = "Load All Open Items (No Automation";
			// 
			// ToolButton11
			// 
			this.ActionList1.SetAction(this.ToolButton11, this.AllTryOPAction);
			this.ToolButton11.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton11.Image")));
			this.ToolButton11.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton11.Name = "ToolButton11";
			this.ToolButton11.Size = new System.Drawing.Size(85, 20);
			this.ToolButton11.Text = "All Try OP";
			this.ToolButton11.ToolTipText = "Load Open Items And Try Allocation (Automation, Only with New Invoice Allocations";
			// 
			// ToolButton12
			// 
			this.ActionList1.SetAction(this.ToolButton12, this.DateTryOPAction);
			this.ToolButton12.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton12.Image")));
			this.ToolButton12.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton12.Name = "ToolButton12";
			this.ToolButton12.Size = new System.Drawing.Size(93, 20);
			this.ToolButton12.Text = "DateTry OP";
			this.ToolButton12.ToolTipText = "Load Open Items Due at a Date (Only Receipts";
			// 
			// ToolButtonCallArchive
			// 
			this.ActionList1.SetAction(this.ToolButtonCallArchive, this.ActionCallArchive);
			this.ToolButtonCallArchive.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCallArchive.Image")));
			this.ToolButtonCallArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallArchive.Name = "ToolButtonCallArchive";
			this.ToolButtonCallArchive.Size = new System.Drawing.Size(54, 20);
			this.ToolButtonCallArchive.Text = "Archive";
			this.ToolButtonCallArchive.ToolTipText = "Archivierten Beleg anzeigen";
			// 
			// ToolButtonCallNativeArchive
			// 
			this.ActionList1.SetAction(this.ToolButtonCallNativeArchive, this.ActionCallNativeArchive);
			this.ToolButtonCallNativeArchive.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCallNativeArchive.Image")));
			this.ToolButtonCallNativeArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallNativeArchive.Name = "ToolButtonCallNativeArchive";
			this.ToolButtonCallNativeArchive.Size = new System.Drawing.Size(171, 20);
			this.ToolButtonCallNativeArchive.Text = "ToolButtonCallNativeArchive";
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.ActivePage = this.DetailTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.AdjustmentTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.OpenItemDetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.PaymentProposalTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.RemainderOpenItemTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 27);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(1057, 655);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			// 
			// DetailTabSheet
			// 
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.InvoiceAllocationDetailFrame_0);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.DetailTabSheet.TabIndex = 0;
			// 
			// InvoiceAllocationDetailFrame_0
			// 
			this.InvoiceAllocationDetailFrame_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoiceAllocationDetailFrame_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InvoiceAllocationDetailFrame_0.Location = new System.Drawing.Point(0, 0);
			this.InvoiceAllocationDetailFrame_0.Name = "InvoiceAllocationDetailFrame_0";
			this.InvoiceAllocationDetailFrame_0.Size = new System.Drawing.Size(1049, 629);
			this.InvoiceAllocationDetailFrame_0.TabIndex = 0;
			// 
			// AdjustmentTabSheet
			// 
			this.ActionList1.SetAction(this.AdjustmentTabSheet, null);
			this.AdjustmentTabSheet.Controls.Add(this.InvoiceAllocationAdjustmentDetailFrame_0);
			this.AdjustmentTabSheet.ImageIndex = 1;
			this.AdjustmentTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AdjustmentTabSheet.Name = "AdjustmentTabSheet";
			this.AdjustmentTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.AdjustmentTabSheet.TabIndex = 1;
			// 
			// InvoiceAllocationAdjustmentDetailFrame_0
			// 
			this.InvoiceAllocationAdjustmentDetailFrame_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoiceAllocationAdjustmentDetailFrame_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InvoiceAllocationAdjustmentDetailFrame_0.Location = new System.Drawing.Point(0, 0);
			this.InvoiceAllocationAdjustmentDetailFrame_0.Name = "InvoiceAllocationAdjustmentDetailFrame_0";
			this.InvoiceAllocationAdjustmentDetailFrame_0.Size = new System.Drawing.Size(1049, 629);
			this.InvoiceAllocationAdjustmentDetailFrame_0.TabIndex = 0;
			// 
			// ListTabSheet
			// 
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VInvoiceAllocationListFrame1);
			this.ListTabSheet.ImageIndex = 2;
			this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.ListTabSheet.TabIndex = 2;
			// 
			// VInvoiceAllocationListFrame1
			// 
			this.VInvoiceAllocationListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VInvoiceAllocationListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VInvoiceAllocationListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VInvoiceAllocationListFrame1.Name = "VInvoiceAllocationListFrame1";
			this.VInvoiceAllocationListFrame1.Size = new System.Drawing.Size(1049, 629);
			this.VInvoiceAllocationListFrame1.TabIndex = 0;
			// 
			// OpenItemDetailTabSheet
			// 
			this.ActionList1.SetAction(this.OpenItemDetailTabSheet, null);
			this.OpenItemDetailTabSheet.Controls.Add(this.OpenItemDetailPanel1);
			this.OpenItemDetailTabSheet.ImageIndex = 3;
			this.OpenItemDetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OpenItemDetailTabSheet.Name = "OpenItemDetailTabSheet";
			this.OpenItemDetailTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.OpenItemDetailTabSheet.TabIndex = 3;
			// 
			// OpenItemDetailPanel1
			// 
			this.OpenItemDetailPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OpenItemDetailPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OpenItemDetailPanel1.Location = new System.Drawing.Point(0, 0);
			this.OpenItemDetailPanel1.Name = "OpenItemDetailPanel1";
			this.OpenItemDetailPanel1.Size = new System.Drawing.Size(1049, 629);
			this.OpenItemDetailPanel1.TabIndex = 0;
			// 
			// PaymentProposalTabSheet
			// 
			this.ActionList1.SetAction(this.PaymentProposalTabSheet, null);
			this.PaymentProposalTabSheet.Controls.Add(this.PaymentProposalPanel_1);
			this.PaymentProposalTabSheet.ImageIndex = 4;
			this.PaymentProposalTabSheet.Location = new System.Drawing.Point(4, 22);
			this.PaymentProposalTabSheet.Name = "PaymentProposalTabSheet";
			this.PaymentProposalTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.PaymentProposalTabSheet.TabIndex = 4;
			this.PaymentProposalTabSheet.Text = "PaymentProposalTabSheet";
			// 
			// PaymentProposalPanel_1
			// 
			this.PaymentProposalPanel_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PaymentProposalPanel_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PaymentProposalPanel_1.Location = new System.Drawing.Point(0, 0);
			this.PaymentProposalPanel_1.Name = "PaymentProposalPanel_1";
			this.PaymentProposalPanel_1.Size = new System.Drawing.Size(1049, 629);
			this.PaymentProposalPanel_1.TabIndex = 0;
			// 
			// RemainderOpenItemTabSheet
			// 
			this.ActionList1.SetAction(this.RemainderOpenItemTabSheet, null);
			this.RemainderOpenItemTabSheet.Controls.Add(this.RemainderOpenItemDetailPanel_1);
			this.RemainderOpenItemTabSheet.ImageIndex = 5;
			this.RemainderOpenItemTabSheet.Location = new System.Drawing.Point(4, 22);
			this.RemainderOpenItemTabSheet.Name = "RemainderOpenItemTabSheet";
			this.RemainderOpenItemTabSheet.Size = new System.Drawing.Size(1049, 629);
			this.RemainderOpenItemTabSheet.TabIndex = 5;
			// 
			// RemainderOpenItemDetailPanel_1
			// 
			this.RemainderOpenItemDetailPanel_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RemainderOpenItemDetailPanel_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RemainderOpenItemDetailPanel_1.Location = new System.Drawing.Point(0, 0);
			this.RemainderOpenItemDetailPanel_1.Name = "RemainderOpenItemDetailPanel_1";
			this.RemainderOpenItemDetailPanel_1.Size = new System.Drawing.Size(1049, 629);
			this.RemainderOpenItemDetailPanel_1.TabIndex = 0;
			// 
			// toolStripStatusLabel1
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(93, 20);
			this.toolStripStatusLabel1.Text = "\'Last changed\'";
			// 
			// toolStripStatusLabel2
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(474, 20);
			this.toolStripStatusLabel2.Spring = true;
			// 
			// toolStripStatusLabel3
			// 
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(474, 20);
			this.toolStripStatusLabel3.Spring = true;
			// 
			// BoStatusBar
			// 
			this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
			this.BoStatusBar.Location = new System.Drawing.Point(0, 682);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(1057, 25);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.Actions.Add(this.DoneAction);
			this.ActionList1.Actions.Add(this.OldOpAction);
			this.ActionList1.Actions.Add(this.AllTryOPAction);
			this.ActionList1.Actions.Add(this.DateTryOPAction);
			this.ActionList1.Actions.Add(this.ActionCallArchive);
			this.ActionList1.Actions.Add(this.ActionCallNativeArchive);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(691, 32697);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			// 
			// StopAction
			// 
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopAction.Text = "Stop Fetching";
			this.StopAction.ToolTipText = "Stop Fetching";
			this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
			// 
			// DoneAction
			// 
			this.DoneAction.Category = "";
			this.DoneAction.Checked = false;
			this.DoneAction.ID = "DoneAction";
			this.DoneAction.ImageIndex = 75;
			this.DoneAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DoneAction.Text = "Set to Done";
			this.DoneAction.ToolTipText = "";
			this.DoneAction.Execute += new System.EventHandler(this.DoneActionExecute);
			// 
			// OldOpAction
			// 
			this.OldOpAction.Category = "";
			this.OldOpAction.Checked = false;
			this.OldOpAction.ID = "OldOpAction";
			this.OldOpAction.ImageIndex = 69;
			this.OldOpAction.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.OldOpAction.Text = "Old Op";
			this.OldOpAction.ToolTipText = "Load All Open Items (No Automation";
			this.OldOpAction.Execute += new System.EventHandler(this.OldOpActionExecute);
			// 
			// AllTryOPAction
			// 
			this.AllTryOPAction.Category = "";
			this.AllTryOPAction.Checked = false;
			this.AllTryOPAction.ID = "AllTryOPAction";
			this.AllTryOPAction.ImageIndex = 67;
			this.AllTryOPAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.AllTryOPAction.Text = "All Try OP";
			this.AllTryOPAction.ToolTipText = "Load Open Items And Try Allocation (Automation, Only with New Invoice Allocations" +
    "";
			this.AllTryOPAction.Execute += new System.EventHandler(this.AllTryOPActionExecute);
			// 
			// DateTryOPAction
			// 
			this.DateTryOPAction.Category = "";
			this.DateTryOPAction.Checked = false;
			this.DateTryOPAction.ID = "DateTryOPAction";
			this.DateTryOPAction.ImageIndex = 68;
			this.DateTryOPAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DateTryOPAction.Text = "DateTry OP";
			this.DateTryOPAction.ToolTipText = "Load Open Items Due at a Date (Only Receipts";
			this.DateTryOPAction.Execute += new System.EventHandler(this.DateTryOPActionExecute);
			// 
			// ActionCallArchive
			// 
			this.ActionCallArchive.Category = "";
			this.ActionCallArchive.Checked = false;
			this.ActionCallArchive.ID = "ActionCallArchive";
			this.ActionCallArchive.ImageIndex = 65;
			this.ActionCallArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallArchive.Text = "Archivierten Beleg anzeigen";
			this.ActionCallArchive.ToolTipText = "Archivierte Belege anzeigen";
			this.ActionCallArchive.Execute += new System.EventHandler(this.ActionCallArchiveExecute);
			// 
			// ActionCallNativeArchive
			// 
			this.ActionCallNativeArchive.Category = "";
			this.ActionCallNativeArchive.Checked = false;
			this.ActionCallNativeArchive.ID = "ActionCallNativeArchive";
			this.ActionCallNativeArchive.ImageIndex = 38;
			this.ActionCallNativeArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.Execute += new System.EventHandler(this.ActionCallNativeArchive_Execute);
			// 
			// Extra
			// 
			this.ActionList1.SetAction(this.Extra, null);
			this.Extra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadOpenItemsMenuItem,
            this.AutomaticAllocationMenuItem,
            this.AllocateMonthMenuItem,
            this.N1,
            this.SettoDone1,
            this.Archive1,
            this.ActionCallArchive1,
            this.ArchiviertenBeleganzeigenStandardarchiv1});
			this.Extra.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.Extra.MergeIndex = 6;
			this.Extra.Name = "Extra";
			this.Extra.Size = new System.Drawing.Size(49, 20);
			this.Extra.Text = "E&xtra";
			// 
			// ActionCallArchive1
			// 
			this.ActionList1.SetAction(this.ActionCallArchive1, this.ActionCallArchive);
			this.ActionCallArchive1.Image = ((System.Drawing.Image)(resources.GetObject("ActionCallArchive1.Image")));
			this.ActionCallArchive1.ImageTransparentColor = System.Drawing.Color.White;
			this.ActionCallArchive1.Name = "ActionCallArchive1";
			this.ActionCallArchive1.Size = new System.Drawing.Size(298, 22);
			this.ActionCallArchive1.Text = "ActionCallArchive";
			this.ActionCallArchive1.ToolTipText = "Archivierten Beleg anzeigen";
			// 
			// ArchiviertenBeleganzeigenStandardarchiv1
			// 
			this.ActionList1.SetAction(this.ArchiviertenBeleganzeigenStandardarchiv1, this.ActionCallNativeArchive);
			this.ArchiviertenBeleganzeigenStandardarchiv1.Image = ((System.Drawing.Image)(resources.GetObject("ArchiviertenBeleganzeigenStandardarchiv1.Image")));
			this.ArchiviertenBeleganzeigenStandardarchiv1.ImageTransparentColor = System.Drawing.Color.White;
			this.ArchiviertenBeleganzeigenStandardarchiv1.Name = "ArchiviertenBeleganzeigenStandardarchiv1";
			this.ArchiviertenBeleganzeigenStandardarchiv1.Size = new System.Drawing.Size(298, 22);
			this.ArchiviertenBeleganzeigenStandardarchiv1.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ArchiviertenBeleganzeigenStandardarchiv1.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			// 
			// LoadOpenItemsMenuItem
			// 
			this.ActionList1.SetAction(this.LoadOpenItemsMenuItem, this.OldOpAction);
			this.LoadOpenItemsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LoadOpenItemsMenuItem.Image")));
			this.LoadOpenItemsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.LoadOpenItemsMenuItem.Name = "LoadOpenItemsMenuItem";
			this.LoadOpenItemsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.LoadOpenItemsMenuItem.Size = new System.Drawing.Size(163, 22);
			this.LoadOpenItemsMenuItem.Text = "Old Op";
			this.LoadOpenItemsMenuItem.ToolTipText = "Load All Open Items (No Automation";
			// 
			// AutomaticAllocationMenuItem
			// 
			this.ActionList1.SetAction(this.AutomaticAllocationMenuItem, this.AllTryOPAction);
			this.AutomaticAllocationMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AutomaticAllocationMenuItem.Image")));
			this.AutomaticAllocationMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.AutomaticAllocationMenuItem.Name = "AutomaticAllocationMenuItem";
			this.AutomaticAllocationMenuItem.Size = new System.Drawing.Size(163, 22);
			this.AutomaticAllocationMenuItem.Text = "All Try OP";
			this.AutomaticAllocationMenuItem.ToolTipText = "Load Open Items And Try Allocation (Automation, Only with New Invoice Allocations" +
    "";
			// 
			// AllocateMonthMenuItem
			// 
			this.ActionList1.SetAction(this.AllocateMonthMenuItem, this.DateTryOPAction);
			this.AllocateMonthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AllocateMonthMenuItem.Image")));
			this.AllocateMonthMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.AllocateMonthMenuItem.Name = "AllocateMonthMenuItem";
			this.AllocateMonthMenuItem.Size = new System.Drawing.Size(163, 22);
			this.AllocateMonthMenuItem.Text = "DateTry OP";
			this.AllocateMonthMenuItem.ToolTipText = "Load Open Items Due at a Date (Only Receipts";
			// 
			// N1
			// 
			this.ActionList1.SetAction(this.N1, null);
			this.N1.Name = "N1";
			this.N1.Size = new System.Drawing.Size(160, 6);
			// 
			// SettoDone1
			// 
			this.ActionList1.SetAction(this.SettoDone1, this.DoneAction);
			this.SettoDone1.Image = ((System.Drawing.Image)(resources.GetObject("SettoDone1.Image")));
			this.SettoDone1.ImageTransparentColor = System.Drawing.Color.White;
			this.SettoDone1.Name = "SettoDone1";
			this.SettoDone1.Size = new System.Drawing.Size(163, 22);
			this.SettoDone1.Text = "Set to Done";
			// 
			// Archive1
			// 
			this.ActionList1.SetAction(this.Archive1, null);
			this.Archive1.Name = "Archive1";
			this.Archive1.Size = new System.Drawing.Size(163, 22);
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(10, 10);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "VInvoiceAllocationForm";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 4;
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "InvoiceAllocation";
			this.VHelpInfo1.Location = new System.Drawing.Point(608, 32);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 5;
			// 
			// ToolBarTranslator
			// 
			this.ToolBarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBarTranslator.BackgroundImage")));
			this.ToolBarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolBarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolBarTranslator.DifferentParent = "toolbar";
			this.ToolBarTranslator.Location = new System.Drawing.Point(30, 10);
			this.ToolBarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolBarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolBarTranslator.Module = "base";
			this.ToolBarTranslator.Name = "ToolBarTranslator";
			this.ToolBarTranslator.ParentControl = this.ClientToolBar;
			this.ToolBarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolBarTranslator.TabIndex = 6;
			// 
			// ExtraMenu
			// 
			this.ExtraMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Extra});
			this.ExtraMenu.Location = new System.Drawing.Point(0, 27);
			this.ExtraMenu.Name = "ExtraMenu";
			this.ExtraMenu.Size = new System.Drawing.Size(1057, 24);
			this.ExtraMenu.TabIndex = 7;
			this.ExtraMenu.Visible = false;
			// 
			// TVInvoiceAllocationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1057, 707);
			this.Controls.Add(this.ExtraMenu);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ToolBarTranslator);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VInvoiceAllocationForm";
			this.Location = new System.Drawing.Point(202, 111);
			this.Name = "TVInvoiceAllocationForm";
			this.ShowInTaskbar = false;
			this.Tag = "1000";
			this.Text = "InvoiceAllocation";
			this.Load += new System.EventHandler(this.TVInvoiceAllocationForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.AdjustmentTabSheet.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.OpenItemDetailTabSheet.ResumeLayout(false);
			this.PaymentProposalTabSheet.ResumeLayout(false);
			this.RemainderOpenItemTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).EndInit();
			this.ExtraMenu.ResumeLayout(false);
			this.ExtraMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Disposes the states and data sources first and the controller last, since the states
		/// were created with it. Each field is checked for null because Initialize may not have
		/// run.
		/// </summary>
		private void FormDestroy(Object Sender, FormClosedEventArgs e)
		{
			// The list state goes first and the controller last. Each field is checked for null on
			// its own, so a partly built form still disposes what exists.
			if (mInvoiceAllocationListState != null) mInvoiceAllocationListState.Dispose();
			if (mRemainderOpenItemDetailState != null) mRemainderOpenItemDetailState.Dispose();
			if (mInvoiceAllocationDetailState != null) mInvoiceAllocationDetailState.Dispose();
			if (mInvoiceAllocationAdjustmentDetailState != null) mInvoiceAllocationAdjustmentDetailState.Dispose();
			if (mOpenItemDetailState != null) mOpenItemDetailState.Dispose();
			if (mOpenItemDataSource != null) mOpenItemDataSource.Dispose();
			if (mPaymentProposalListState != null) mPaymentProposalListState.Dispose();
			if (mInvoiceAllocationDetailDataSource != null) mInvoiceAllocationDetailDataSource.Dispose();
			if (mInvoiceAllocationController != null) mInvoiceAllocationController.Dispose();
			// Cleared so the controller is not used after it has been disposed.
			mInvoiceAllocationController = null;
		}

		/// <summary>
		/// The close is cancelled whenever the controller's OnClose returns false.
		/// </summary>
		private void FormCloseQuery(Object Sender, FormClosingEventArgs e)
		{
			byte Cancel;
			// For example, OnClose returning false sets Cancel to 1, so e.Cancel becomes true and
			// the window stays open.
			if (!mInvoiceAllocationController.OnClose())
			{
				Cancel = 1;
			}
			else
			{
				Cancel = 0;
			}
			e.Cancel = Cancel != 0;
		}
		/// <summary>
		/// The state and data source fields are created in Initialize, null until then, and
		/// disposed in FormDestroy.
		/// </summary>
		public InvoiceAllocationDetailState mInvoiceAllocationDetailState;
		public PaymentProposalListState mPaymentProposalListState;
		public InvoiceAllocationListState mInvoiceAllocationListState;
        public InvoiceAllocationAdjustmentDetailState mInvoiceAllocationAdjustmentDetailState;
		public OpenItemDetailState mOpenItemDetailState;
		/// <summary>
		/// Created hidden. Its Extra menu is set to insert at merge index 6.
		/// </summary>
		public System.Windows.Forms.MenuStrip ExtraMenu;
		public System.Windows.Forms.ToolStripMenuItem Extra;
		public System.Windows.Forms.ToolStripMenuItem LoadOpenItemsMenuItem;
		public System.Windows.Forms.ToolStripMenuItem AutomaticAllocationMenuItem;
		public System.Windows.Forms.ToolStripMenuItem AllocateMonthMenuItem;
		public System.Windows.Forms.ToolStripSeparator N1;
		public System.Windows.Forms.ToolStripMenuItem SettoDone1;
		public System.Windows.Forms.ToolStripMenuItem Archive1;
		public System.Windows.Forms.ToolStripMenuItem ActionCallArchive1;
		public System.Windows.Forms.ToolStripMenuItem ArchiviertenBeleganzeigenStandardarchiv1;
		private System.Windows.Forms.ImageList imageList1;
		public OpenItemDataSource mOpenItemDataSource;
		/// <summary>
		/// Holds the buttons in order. The licensed button list is loaded from resources.
		/// </summary>
		public VarCom10.TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton7;
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton8;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
		/// <summary>
		/// Filled by the controller in Initialize and enabled through UpdateVActions.
		/// </summary>
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton13;
		public System.Windows.Forms.ToolStripButton ProtokollButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton CallbackStopToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton9;
		public System.Windows.Forms.ToolStripButton DoneToolButton;
		public System.Windows.Forms.ToolStripButton ToolButton10;
		public System.Windows.Forms.ToolStripButton ToolButton11;
		public System.Windows.Forms.ToolStripButton ToolButton12;
		public System.Windows.Forms.ToolStripButton ToolButtonCallArchive;
		public System.Windows.Forms.ToolStripButton ToolButtonCallNativeArchive;
		/// <summary>
		/// Holds the six tab sheets. The tab order must match the page indexes set in Initialize.
		/// </summary>
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVInvoiceAllocationDetailPanel InvoiceAllocationDetailFrame_0;
		public System.Windows.Forms.TabPage AdjustmentTabSheet;
		public TVInvoiceAllocationAdjustmentDetailPanel InvoiceAllocationAdjustmentDetailFrame_0;
		public System.Windows.Forms.TabPage ListTabSheet;
		public TVInvoiceAllocationListFrame VInvoiceAllocationListFrame1;
		public System.Windows.Forms.TabPage OpenItemDetailTabSheet;
		public TVOpenItemDetailPanel OpenItemDetailPanel1;
		public System.Windows.Forms.TabPage PaymentProposalTabSheet;
		public TVPaymentProposalListPanel PaymentProposalPanel_1;
		public System.Windows.Forms.TabPage RemainderOpenItemTabSheet;
		public TVRemainderOpenItemDetailPanel RemainderOpenItemDetailPanel_1;
		public System.Windows.Forms.StatusStrip BoStatusBar;
		/// <summary>
		/// Hidden holder of the seven form-local actions. It binds buttons and menu items to them
		/// with SetAction.
		/// </summary>
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction AllTryOPAction;
		public Burkovsky.Controls.TTntAction OldOpAction;
		public Burkovsky.Controls.TTntAction DateTryOPAction;
		public Burkovsky.Controls.TTntAction DoneAction;
		public Burkovsky.Controls.TTntAction ActionCallArchive;
		public Burkovsky.Controls.TTntAction ActionCallNativeArchive;
		public VarCom10.TVTranslator VTranslator1;
		public VarCom10.TVHelpInfo VHelpInfo1;
		public VarCom10.TVTranslator ToolBarTranslator;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		/// <summary>
		/// Set by HandleKeyDown on the Add key and cleared in HandleKeyPressed.
		/// </summary>
		protected bool mDiscardKey;
		private VarCom10.SharedImageList1 sharedImageList11;
		/// <summary>
		/// Made from the shared small image list and used as ActionList1.ActionImages, so each
		/// action's ImageIndex points into it.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		/// <summary>
		/// Container for the designer components, disposed in Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected bool mIsDownPaymentRequestAllocationForm;
		/// <summary>
		/// Created in Initialize, used by the actions and key handlers, and set to null after
		/// FormDestroy disposes it.
		/// </summary>
		private InvoiceAllocationController mInvoiceAllocationController;
		private InvoiceAllocationDetailDataSource mInvoiceAllocationDetailDataSource;
		private RemainderOpenItemDetailState mRemainderOpenItemDetailState;
		/// <summary>
		/// Set to Done applies only on the allocation list page. Triggering it from any other page
		/// does nothing.
		/// </summary>
		private void DoneActionExecute(System.Object Sender, EventArgs e)
		{
			// SetToDone is called only when the list page is showing.
			if (mInvoiceAllocationListState.IsCurrentState())
			{
				mInvoiceAllocationListState.SetToDone();
			}
		}
		private void DateTryOPActionExecute(System.Object Sender, EventArgs e)
		{
			// Runs on the detail state whatever page is showing. The tooltip limits this to open
			// items due at a date and receipts only.
			mInvoiceAllocationDetailState.LoadAndTryOPByDate();
		}
		private void OldOpActionExecute(System.Object Sender, EventArgs e)
		{
			// Loads all open items without attempting automatic allocation, as the action's
			// tooltip states.
			mInvoiceAllocationDetailState.LoadAllOP(true);
		}
		private void AllTryOPActionExecute(System.Object Sender, EventArgs e)
		{
			// The tooltip limits this automatic allocation to new invoice allocations.
			mInvoiceAllocationDetailState.LoadAndTryAllOP();
		}
		/// <summary>
		/// Stops the list state's running fetch. This is wired to the Stop Fetching button.
		/// </summary>
		private void StopActionExecute(System.Object Sender, EventArgs e)
		{
			// The Stop Fetching toolbar button is bound to StopAction, which calls this handler.
			mInvoiceAllocationListState.StopCallback();
		}
        /// <summary>
        /// The designer leaves the standard toolbar buttons without an action. At runtime they are
        /// bound to the actions of the same name on the first open form, which also becomes this
        /// window's MDI parent and icon source. This is skipped in design mode, where no such form
        /// exists.
        /// </summary>
        private void TVInvoiceAllocationForm_Load(object sender, EventArgs e)
        {
            // Both design-time checks must be false before any open form is looked up.
            if (!DesignMode && !NetHelpers.Designing())
            {
                // The first entry of Application.OpenForms is taken as the host window for the
                // parent, the icon and the actions.
                MdiParent = System.Windows.Forms.Application.OpenForms[0];
                Icon = System.Windows.Forms.Application.OpenForms[0].Icon;

                TTntActionList list = null;
				// The action list that owns SaveAction is used to bind all the listed buttons.
				Burkovsky.Controls.TTntAction saveAction = NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
				if (saveAction != null) {
                    // The button bindings below are made on the action list that owns SaveAction.
                    list = (TTntActionList)saveAction.ActionList;
				}
                // Each button is looked up by action name on the host form, and each name is
                // searched separately.
                list.SetAction(SaveButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
                list.SetAction(BackToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
                list.SetAction(DetailToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
                list.SetAction(NewButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
                list.SetAction(DeleteButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
                list.SetAction(PrintButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
                list.SetAction(FirstToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
                list.SetAction(UpToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
                list.SetAction(DownToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
                list.SetAction(LastToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
                list.SetAction(ReloadToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));
            }
        }

        /// <summary>
        /// Only the allocation detail and open item detail pages can show an archived voucher. On
        /// any other page the action does nothing. The argument false selects the regular archive.
        /// </summary>
        private void ActionCallArchiveExecute(object Sender, EventArgs e)
        {

            // The detail page takes priority, and the open item page is tried only when detail is
            // not current.
            if(mInvoiceAllocationDetailState != null && mInvoiceAllocationDetailState.IsCurrentState())
            {
                mInvoiceAllocationDetailState.CallArchive(false);
            }
            else if (mOpenItemDetailState != null && mOpenItemDetailState.IsCurrentState())
            {
                mOpenItemDetailState.CallArchive(false);
            }
        }

        /// <summary>
        /// Same page rules as ActionCallArchiveExecute, but passes true for the standard archive.
        /// </summary>
        private void ActionCallNativeArchive_Execute(object sender, EventArgs e)
        {
            // Passing true selects the standard archive. Otherwise the page checks match
            // ActionCallArchiveExecute.
            if (mInvoiceAllocationDetailState != null && mInvoiceAllocationDetailState.IsCurrentState())
            {
                mInvoiceAllocationDetailState.CallArchive(true);
            }
            else if (mOpenItemDetailState != null && mOpenItemDetailState.IsCurrentState())
            {
                mOpenItemDetailState.CallArchive(true);
            }
        }
    }
}
