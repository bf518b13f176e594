/*
 * Shows cost-unit allocation sessions on a list page and a detail page, and lets a controller
 * decide which toolbar actions are enabled. InitializeComponent builds the controls and binds five
 * local actions. Initialize then creates the controller and the two states, links them as next and
 * previous, gives them page indexes and frames, and makes the list current. UpdateVActions asks
 * the controller and the current state what to enable, and the action handlers pass each command
 * to whichever state is current. On load the shared toolbar buttons are bound to actions of the
 * first open form. On close the controller must agree before the states and controller are
 * disposed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using Burkovsky.Controls;
using VarCom10; // Navigation
using VCostingHelper;
using CostingStringLists;
using System.Drawing;
using FrameworkWrapper;

namespace VCostUnitAllocationSession
{    
    /// <summary>
    /// Document form for cost-unit allocation sessions, with a list page and a detail page. Other
    /// modules change its list filter through DoCommand.
    /// </summary>
    public class TVCostUnitAllocationSessionForm : VarCom10.TVDocument, IRemotableControl
    {
		/// <summary>
		/// Created in Initialize and cleared in FormDestroy, so GetDocumentController and
		/// UpdateVActions see null both before Initialize and after the form has closed.
		/// </summary>
		private CostUnitAllocationSessionController mCostUnitAllocationSessionController = null;

		/// <summary>
		/// Public so other code can reach the list state. It stays null until Initialize has run.
		/// </summary>
		public CostUnitAllocationSessionListState mCostUnitAllocationSessionListState = null;
		/// <summary>
		/// Stays null until Initialize has run.
		/// </summary>
		public CostUnitAllocationSessionDetailState mCostUnitAllocationSessionDetailState = null;

        #region Designer Fields
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Bound to the ClearFilter button. UpdateVActions enables it only while the list state is
        /// current.
        /// </summary>
        private Burkovsky.Controls.TTntAction ClearFilterActionUnit;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ImageList imageList4;
        private System.Windows.Forms.ImageList imageList5;
        private System.Windows.Forms.ImageList imageList6;
        private System.Windows.Forms.ImageList imageList7;
        private System.Windows.Forms.ImageList imageList8;
        private System.Windows.Forms.ImageList imageList9;
        private System.Windows.Forms.ImageList imageList10;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall1;
        /// <summary>
        /// Bound to NewCopiesToolButton. Its Execute handler opens the template dialog from the
        /// list.
        /// </summary>
        private Burkovsky.Controls.TTntAction NewTemplateAction;
        /// <summary>
        /// The shared buttons on this bar start with no action and receive the host form's actions
        /// in the Load handler. The specific buttons are bound to local actions in
        /// InitializeComponent.
        /// </summary>
        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripButton BackToolButton;
        public System.Windows.Forms.ToolStripButton DetailToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton1;
        public System.Windows.Forms.ToolStripSplitButton NewButton;
        public System.Windows.Forms.ToolStripButton NewCopiesToolButton;
        public System.Windows.Forms.ToolStripButton SaveButton;
        public System.Windows.Forms.ToolStripButton DeleteButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton7;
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
        /// Filled by the controller in Initialize. Its visibility and enabled state are set again
        /// by every UpdateVActions call.
        /// </summary>
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripSeparator ToolButton4;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton5;
        public System.Windows.Forms.ToolStripButton ExecuteToolButton;
        public System.Windows.Forms.ToolStripButton RepeatToolButton;
        public System.Windows.Forms.ToolStripButton TntToolButton1;
        public System.Windows.Forms.ToolStripButton ClearFilter;
        /// <summary>
        /// Holds ListTabSheet at index 0 and DetailTabSheet at index 1; SetActivePageIndex switches
        /// between them.
        /// </summary>
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public System.Windows.Forms.TabPage ListTabSheet;
        public TVCostUnitAllocationSessionListFrame VCostUnitAllocationSessionListFrame1;
        public System.Windows.Forms.TabPage DetailTabSheet;
        public TVCostUnitAllocationSessionDetailFrame VCostUnitAllocationSessionDetailFrame1;
        public System.Windows.Forms.StatusStrip BoStatusBar;
        /// <summary>
        /// Owns the five local actions (booking, repeat, close, clear filter, new template). The
        /// shared buttons are bound through the host form's action list instead.
        /// </summary>
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction RepeatActionUnit;
        public Burkovsky.Controls.TTntAction CloseActionUnit;
        /// <summary>
        /// Bound to ExecuteToolButton; its enabled state comes from IsExecuteActionEnabled.
        /// </summary>
        public Burkovsky.Controls.TTntAction BookingActionUnit;
        public VarCom10.TVTranslator FormTranslator;
        public VarCom10.TVTranslator ToolbarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.MenuStrip ExtraMenu;
        public System.Windows.Forms.ToolStripMenuItem Extra1;
        public System.Windows.Forms.ToolStripMenuItem Execute1;
        public System.Windows.Forms.ToolStripMenuItem Repeat1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Supplies BaseImageListSmall, which ActionList1 uses for the image indexes of its
        /// actions.
        /// </summary>
        private VarCom10.SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        /// <summary>
        /// Created first in InitializeComponent. The action list, the shared image list and the
        /// help info are created with it, and it is disposed only on an explicit Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// The controller and states are created later, in Initialize, so every handler checks them
        /// for null first.
        /// </summary>
        public TVCostUnitAllocationSessionForm()
        {
			// Only the designer controls exist after this. Until Initialize runs, DoCommand, the
			// action helpers and the handlers fall through without doing anything.
			InitializeComponent();
			
        }

		/// <summary>
		/// Takes exactly eight parameters, read in order as select filter, manual filter and
		/// filters one to six; fewer than eight throws IndexOutOfRangeException and a null entry
		/// throws on ToString. Before Initialize has run the call does nothing. The result is
		/// always null.
		/// </summary>
		public virtual object[] DoCommand(object[] parameter)
		{
            // Before Initialize the array is never read, so a short or null-filled array causes no
            // exception then.
            if (mCostUnitAllocationSessionListState != null)
            {
                // Entries of any type are turned into text here, so a number 5 arrives as "5".
                // Entries after the eighth are ignored.
                String sSelectFilter = parameter[0].ToString();
                String sManuellFilter = parameter[1].ToString();
                String sFilter1 = parameter[2].ToString();
                String sFilter2 = parameter[3].ToString();
                String sFilter3 = parameter[4].ToString();
                String sFilter4 = parameter[5].ToString();
                String sFilter5 = parameter[6].ToString();
                String sFilter6 = parameter[7].ToString();

                // The eight strings are passed in the same order they were read from the array.
                mCostUnitAllocationSessionListState.SetRemoteFilter(sSelectFilter, sManuellFilter, sFilter1, sFilter2, sFilter3, sFilter4, sFilter5, sFilter6);
            }

            // Callers get null whether or not the filter was applied.
            return null;
		}
		
		/// <summary>
		/// Returns the controller.
		/// </summary>
        /// <returns>The controller.</returns>
		public override VDocumentController GetDocumentController()
		{
			// Null before Initialize and after FormDestroy.
			return mCostUnitAllocationSessionController;
		}

        #region Initialization
		/// <summary>
		/// Initialization
		/// </summary>
		public override void Initialize()
		{
			// The controller must exist before the states, since both take it in their
			// constructors.
			mCostUnitAllocationSessionController = new CostUnitAllocationSessionController(this);

            #region List and Details          
			// Wraps the list frame. The frame gets the matching link back through SetState further
			// down.
			mCostUnitAllocationSessionListState = new CostUnitAllocationSessionListState(
				this.VCostUnitAllocationSessionListFrame1,
				mCostUnitAllocationSessionController);

			// The list state is passed twice, once in each of the last two parameter slots the
			// constructor takes.
			mCostUnitAllocationSessionDetailState = new CostUnitAllocationSessionDetailState(
				this.VCostUnitAllocationSessionDetailFrame1,
				mCostUnitAllocationSessionController,
				mCostUnitAllocationSessionListState,
				mCostUnitAllocationSessionListState);

			// Both states are registered with the controller before they are linked to each other,
			// given page indexes or tied to frames.
			mCostUnitAllocationSessionController.AddState(mCostUnitAllocationSessionListState);
			// The list state is added first and the detail state second.
			mCostUnitAllocationSessionController.AddState(mCostUnitAllocationSessionDetailState);

            // Relation List and Details
			mCostUnitAllocationSessionDetailState.SetNavigator(mCostUnitAllocationSessionListState);

			// List and detail are linked both ways, NEXT from the list and PREVIOUS from the
			// detail, so Back and Detail can be enabled by IsStateEnabled.
			mCostUnitAllocationSessionListState.AddState(StateNavigation.NEXT_STATE, mCostUnitAllocationSessionDetailState);
			mCostUnitAllocationSessionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mCostUnitAllocationSessionListState);
            #endregion

            // Pageindexes from tabsheets
			mCostUnitAllocationSessionListState.SetPageIndex(0);
			// These indexes must match the tab order in the page control: ListTabSheet at 0,
			// DetailTabSheet at 1.
			mCostUnitAllocationSessionDetailState.SetPageIndex(1);

            // Frames to their states
			this.VCostUnitAllocationSessionListFrame1.SetState(mCostUnitAllocationSessionListState);
			// Each frame now holds its own state, and each state was built with the same frame.
			this.VCostUnitAllocationSessionDetailFrame1.SetState(mCostUnitAllocationSessionDetailState);

            #region Company Selector
			// The company combo box is set up before the first SetState, so it is ready when the
			// list becomes current.
			mCostUnitAllocationSessionController.InitCompanyComboBox(FirmaComboBox);
			#endregion

			// Set current State
			mCostUnitAllocationSessionController.SetState(mCostUnitAllocationSessionListState);
		}
        #endregion   

        #region Update Enabled Action
		/// <summary>
		/// Update Enable state
		/// </summary>
		public override void UpdateVActions()
		{
			// Can run before Initialize or after FormDestroy; with no controller every action
			// keeps its previous enabled state.
			if (mCostUnitAllocationSessionController != null)
			{
				// The separator in front of the combo box is shown or hidden together with it.
				FirmaComboBox.Visible = mCostUnitAllocationSessionController.IsCompanySelectionEnabled();
				ToolButton2.Visible = mCostUnitAllocationSessionController.IsCompanySelectionEnabled();
				// Visibility and enabling come from separate calls, so the box can be shown but
				// disabled when selection is enabled but no company can currently be selected.
				FirmaComboBox.Enabled = mCostUnitAllocationSessionController.IsCompanySelectable();

                // Specific
                BookingActionUnit.Enabled = IsExecuteActionEnabled();

                // Default
				SetReload(mCostUnitAllocationSessionController.IsReloadable());
				// Back follows the PREVIOUS link and Detail the NEXT link registered in
				// Initialize.
				SetBack(mCostUnitAllocationSessionController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mCostUnitAllocationSessionController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last share one condition, and so do Previous and First.
				SetNext(!mCostUnitAllocationSessionController.IsLastItem());
				SetPrevious(!mCostUnitAllocationSessionController.IsFirstItem());
				SetLast(!mCostUnitAllocationSessionController.IsLastItem());
				SetFirst(!mCostUnitAllocationSessionController.IsFirstItem());
				// Save, New, Delete and Print come straight from the controller, with no check
				// here of which state is current.
				SetSave(mCostUnitAllocationSessionController.IsSaveable());
				SetNew(mCostUnitAllocationSessionController.IsCreateable());
				SetDelete(mCostUnitAllocationSessionController.IsDeleteable());
				SetPrint(mCostUnitAllocationSessionController.IsPrintable());
			
                // Repeat, Close and New Copies use the form's own helpers, each of which asks
                // whichever state is current.
                RepeatActionUnit.Enabled = IsRepeatActionEnabled();
                CloseActionUnit.Enabled = IsCloseActionEnabled();
                // The same button is also bound to NewTemplateAction, which is set from the same
                // check below, so the two settings agree.
                NewCopiesToolButton.Enabled = IsNewCopyEnabled();
                // Clearing the filter and creating from a template are offered only while the list
                // is the current state.
                ClearFilterActionUnit.Enabled = (mCostUnitAllocationSessionListState != null) && mCostUnitAllocationSessionListState.IsCurrentState();
                NewTemplateAction.Enabled = IsNewCopyEnabled();
			}
		}
        #endregion

        #region Page Handling
		/// <summary>
		/// Sets the selected page.
		/// </summary>
		/// <param name="index">The selected page.</param>
		public override void SetActivePageIndex (int index)
		{
			// Used by the states through the page indexes set in Initialize.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}
        #endregion                
        
        #region Action Handling
        #region Execute
		/// <summary>
		/// Method returning <c>true</c>
		/// if the user is allowed to execute an
		/// action for the visible state.
		/// </summary>
		/// <returns><tt>true</tt>, if action is allowed.</returns>
		public bool IsExecuteActionEnabled()
		{
			// The detail state is checked first here, while the other checks look at the list
			// first; only one state is current, so the result is the same.
			if (mCostUnitAllocationSessionDetailState != null && mCostUnitAllocationSessionDetailState.IsCurrentState())
				return mCostUnitAllocationSessionDetailState.IsExecutable();
			// Reached when the detail state is missing or not current. The list's IsExecutable
			// then decides.
			if (mCostUnitAllocationSessionListState != null && mCostUnitAllocationSessionListState.IsCurrentState())
				return mCostUnitAllocationSessionListState.IsExecutable();
			// Disabled when no state is current or the states are not created yet.
			return false;
		}
        #endregion

        #region Repeat
		/// <summary>
		/// Method returning <c>true</c>
		/// if the user is allowed to repeat an
		/// action for the visible state.
		/// </summary>
		/// <returns><tt>true</tt>, if action is allowed.</returns>
		private bool IsRepeatActionEnabled()
		{
			// The list state is asked first, then the detail state.
			if (mCostUnitAllocationSessionListState != null && mCostUnitAllocationSessionListState.IsCurrentState())
				return mCostUnitAllocationSessionListState.IsRepeatable();
			if (mCostUnitAllocationSessionDetailState != null && mCostUnitAllocationSessionDetailState.IsCurrentState())
				return mCostUnitAllocationSessionDetailState.IsRepeatable();
			// False before Initialize or when neither state is current.
			return false;
		}
        #endregion

        #region Close
		/// <summary>
		/// Method returning <c>true</c>
		/// if the user is allowed to close the
		/// visible state.
		/// </summary>
		/// <returns><tt>true</tt>, if action is allowed.</returns>
		private bool IsCloseActionEnabled()
		{
			// Same order as the repeat check: list first, then detail.
			if (mCostUnitAllocationSessionListState != null && mCostUnitAllocationSessionListState.IsCurrentState())
				return mCostUnitAllocationSessionListState.IsCloseable();
			if (mCostUnitAllocationSessionDetailState != null && mCostUnitAllocationSessionDetailState.IsCurrentState())
				return mCostUnitAllocationSessionDetailState.IsCloseable();
			// False before Initialize or when neither state is current.
			return false;
		}
        #endregion

        #region NewCopy
		/// <summary>
		/// Method returning <c>true</c>
		/// if the user is allowed to copy 
		/// a new item in the visible state.
		/// </summary>
		/// <returns><tt>true</tt>, if action is allowed.</returns>
		private bool IsNewCopyEnabled()
		{
			// Copying is offered only from the list, never from the detail.
			if (mCostUnitAllocationSessionListState != null && mCostUnitAllocationSessionListState.IsCurrentState())
				return mCostUnitAllocationSessionListState.IsNewCopyable();
			// The detail state is never asked, so copying stays disabled while the detail page is
			// shown.
			return false;
		}
        #endregion
        #endregion

        #region Dispose
		/// <summary>
		/// Cleaning up any resources being used.
		/// </summary>
        [HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// Called from a finalizer, this only forwards to the base; the components are released
			// only on an explicit dispose.
			if( disposing )
			{
				// The try/finally makes sure the base class is disposed even if the container
				// throws.
				try
				{
					// Components is assigned at the very start of InitializeComponent, so it is
					// null only if disposal happens before that assignment has run.
					if (components != null) 
					{
						// Disposes the items registered with the container, among them the
						// components created with it in InitializeComponent.
						components.Dispose();
					}
				}
				finally
				{
					// Runs even if disposing the components throws, so the base class is always
					// disposed.
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path touches no managed members of this form.
				base.Dispose(false);
			}
		}
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built setup. It binds the booking, repeat, close, clear-filter and new-template
        /// actions to their buttons and menu items, wires their Execute handlers, and hooks
        /// FormClosing, FormClosed and Load. The shared buttons get a null action here and are
        /// rebound on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostUnitAllocationSessionForm));
            this.ClientToolBar = new VarCom10.TVToolBar();
            this.BackToolButton = new System.Windows.Forms.ToolStripButton();
            this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
            this.NewCopiesToolButton = new System.Windows.Forms.ToolStripButton();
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
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton5 = new System.Windows.Forms.ToolStripSeparator();
            this.ExecuteToolButton = new System.Windows.Forms.ToolStripButton();
            this.RepeatToolButton = new System.Windows.Forms.ToolStripButton();
            this.TntToolButton1 = new System.Windows.Forms.ToolStripButton();
            this.ClearFilter = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VCostUnitAllocationSessionListFrame1 = new TVCostUnitAllocationSessionListFrame();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.VCostUnitAllocationSessionDetailFrame1 = new TVCostUnitAllocationSessionDetailFrame();
            this.ToolbarTranslator = new VarCom10.TVTranslator();
            this.FormTranslator = new VarCom10.TVTranslator();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewTemplateAction = new Burkovsky.Controls.TTntAction();
            this.BookingActionUnit = new Burkovsky.Controls.TTntAction();
            this.RepeatActionUnit = new Burkovsky.Controls.TTntAction();
            this.CloseActionUnit = new Burkovsky.Controls.TTntAction();
            this.ClearFilterActionUnit = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Repeat1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Extra1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Execute1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ExtraMenu = new System.Windows.Forms.MenuStrip();
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientToolBar
            // 
            this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackToolButton,
            this.DetailToolButton,
            this.ToolButton1,
            this.NewButton,
            this.NewCopiesToolButton,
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
            this.ToolButton5,
            this.ExecuteToolButton,
            this.RepeatToolButton,
            this.TntToolButton1,
            this.ClearFilter});
            this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ClientToolBar.Size = new System.Drawing.Size(1235, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            // 
            // BackToolButton
            // 
            this.ActionList1.SetAction(this.BackToolButton, null);
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new System.Drawing.Size(36, 23);
            this.BackToolButton.Text = "Back";
            this.BackToolButton.ToolTipText = "Back";
            // 
            // DetailToolButton
            // 
            this.ActionList1.SetAction(this.DetailToolButton, null);
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
            this.DetailToolButton.Text = "Detail";
            // 
            // ToolButton1
            // 
            this.ActionList1.SetAction(this.ToolButton1, null);
            this.ToolButton1.Name = "ToolButton1";
            this.ToolButton1.Size = new System.Drawing.Size(6, 26);
            // 
            // NewButton
            // 
            this.ActionList1.SetAction(this.NewButton, null);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(83, 23);
            this.NewButton.Text = "NewButton";
            // 
            // NewCopiesToolButton
            // 
            this.ActionList1.SetAction(this.NewCopiesToolButton, this.NewTemplateAction);
            this.NewCopiesToolButton.Image = ((System.Drawing.Image)(resources.GetObject("NewCopiesToolButton.Image")));
            this.NewCopiesToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.NewCopiesToolButton.Name = "NewCopiesToolButton";
            this.NewCopiesToolButton.Size = new System.Drawing.Size(136, 23);
            this.NewCopiesToolButton.Text = "NewTemplateAction";
            this.NewCopiesToolButton.ToolTipText = "NewTemplateAction";
            // 
            // SaveButton
            // 
            this.ActionList1.SetAction(this.SaveButton, null);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(71, 23);
            this.SaveButton.Text = "SaveButton";
            // 
            // DeleteButton
            // 
            this.ActionList1.SetAction(this.DeleteButton, null);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(80, 23);
            this.DeleteButton.Text = "DeleteButton";
            // 
            // ToolButton7
            // 
            this.ActionList1.SetAction(this.ToolButton7, null);
            this.ToolButton7.Name = "ToolButton7";
            this.ToolButton7.Size = new System.Drawing.Size(6, 26);
            // 
            // PrintButton
            // 
            this.ActionList1.SetAction(this.PrintButton, null);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(84, 23);
            this.PrintButton.Text = "PrintButton";
            // 
            // ToolButton8
            // 
            this.ActionList1.SetAction(this.ToolButton8, null);
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new System.Drawing.Size(6, 26);
            // 
            // FirstToolButton
            // 
            this.ActionList1.SetAction(this.FirstToolButton, null);
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
            this.FirstToolButton.Text = "First";
            this.FirstToolButton.ToolTipText = "First";
            // 
            // UpToolButton
            // 
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(26, 23);
            this.UpToolButton.Text = "Up";
            this.UpToolButton.ToolTipText = "Previous";
            // 
            // DownToolButton
            // 
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(42, 23);
            this.DownToolButton.Text = "Down";
            this.DownToolButton.ToolTipText = "Next";
            // 
            // LastToolButton
            // 
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(67, 23);
            this.LastToolButton.Text = "LastAction";
            this.LastToolButton.ToolTipText = "Last";
            // 
            // ToolButton3
            // 
            this.ActionList1.SetAction(this.ToolButton3, null);
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new System.Drawing.Size(6, 26);
            this.ToolButton3.Visible = false;
            // 
            // ProtokollButton
            // 
            this.ActionList1.SetAction(this.ProtokollButton, null);
            this.ProtokollButton.Name = "ProtokollButton";
            this.ProtokollButton.Size = new System.Drawing.Size(59, 23);
            this.ProtokollButton.Text = "Protokoll";
            this.ProtokollButton.Visible = false;
            // 
            // ToolButton2
            // 
            this.ActionList1.SetAction(this.ToolButton2, null);
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new System.Drawing.Size(6, 26);
            // 
            // FirmaComboBox
            // 
            this.ActionList1.SetAction(this.FirmaComboBox, null);
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(121, 23);
            // 
            // ToolButton4
            // 
            this.ActionList1.SetAction(this.ToolButton4, null);
            this.ToolButton4.Name = "ToolButton4";
            this.ToolButton4.Size = new System.Drawing.Size(6, 26);
            // 
            // ReloadToolButton
            // 
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(47, 23);
            this.ReloadToolButton.Text = "Reload";
            // 
            // ToolButton5
            // 
            this.ActionList1.SetAction(this.ToolButton5, null);
            this.ToolButton5.Name = "ToolButton5";
            this.ToolButton5.Size = new System.Drawing.Size(6, 26);
            // 
            // ExecuteToolButton
            // 
            this.ActionList1.SetAction(this.ExecuteToolButton, this.BookingActionUnit);
            this.ExecuteToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ExecuteToolButton.Image")));
            this.ExecuteToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ExecuteToolButton.Name = "ExecuteToolButton";
            this.ExecuteToolButton.Size = new System.Drawing.Size(71, 23);
            this.ExecuteToolButton.Text = "Booking";
            this.ExecuteToolButton.ToolTipText = "Buchen";
            // 
            // RepeatToolButton
            // 
            this.ActionList1.SetAction(this.RepeatToolButton, this.RepeatActionUnit);
            this.RepeatToolButton.Image = ((System.Drawing.Image)(resources.GetObject("RepeatToolButton.Image")));
            this.RepeatToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.RepeatToolButton.Name = "RepeatToolButton";
            this.RepeatToolButton.Size = new System.Drawing.Size(63, 23);
            this.RepeatToolButton.Text = "Repeat";
            this.RepeatToolButton.ToolTipText = "Buchung wiederholen";
            // 
            // TntToolButton1
            // 
            this.ActionList1.SetAction(this.TntToolButton1, this.CloseActionUnit);
            this.TntToolButton1.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton1.Image")));
            this.TntToolButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton1.Name = "TntToolButton1";
            this.TntToolButton1.Size = new System.Drawing.Size(56, 23);
            this.TntToolButton1.Text = "Close";
            this.TntToolButton1.ToolTipText = "Close";
            this.TntToolButton1.Click += new System.EventHandler(this.TntToolButton1_Click);
            // 
            // ClearFilter
            // 
            this.ActionList1.SetAction(this.ClearFilter, this.ClearFilterActionUnit);
            this.ClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("ClearFilter.Image")));
            this.ClearFilter.ImageTransparentColor = System.Drawing.Color.White;
            this.ClearFilter.Name = "ClearFilter";
            this.ClearFilter.Size = new System.Drawing.Size(80, 23);
            this.ClearFilter.Text = "ClearFilter";
            this.ClearFilter.ToolTipText = "Clear Filter";
            // 
            // VPageControlWithoutTabs1
            // 
            this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(1235, 583);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.VCostUnitAllocationSessionListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(1227, 557);
            this.ListTabSheet.TabIndex = 0;
            // 
            // VCostUnitAllocationSessionListFrame1
            // 
            this.VCostUnitAllocationSessionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VCostUnitAllocationSessionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCostUnitAllocationSessionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCostUnitAllocationSessionListFrame1.Name = "VCostUnitAllocationSessionListFrame1";
            this.VCostUnitAllocationSessionListFrame1.Size = new System.Drawing.Size(1227, 557);
            this.VCostUnitAllocationSessionListFrame1.TabIndex = 0;
            // 
            // DetailTabSheet
            // 
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.VCostUnitAllocationSessionDetailFrame1);
            this.DetailTabSheet.ImageIndex = 1;
            this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new System.Drawing.Size(1227, 557);
            this.DetailTabSheet.TabIndex = 1;
            // 
            // VCostUnitAllocationSessionDetailFrame1
            // 
            this.VCostUnitAllocationSessionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VCostUnitAllocationSessionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCostUnitAllocationSessionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCostUnitAllocationSessionDetailFrame1.Name = "VCostUnitAllocationSessionDetailFrame1";
            this.VCostUnitAllocationSessionDetailFrame1.Size = new System.Drawing.Size(1227, 557);
            this.VCostUnitAllocationSessionDetailFrame1.TabIndex = 0;
            // 
            // ToolbarTranslator
            // 
            this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
            this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new System.Drawing.Point(44, 12);
            this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.Module = "base";
            this.ToolbarTranslator.Name = "ToolbarTranslator";
            this.ToolbarTranslator.ParentControl = this.ClientToolBar;
            this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.TabIndex = 5;
            // 
            // FormTranslator
            // 
            this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
            this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTranslator.DifferentParent = null;
            this.FormTranslator.Location = new System.Drawing.Point(76, 12);
            this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.Module = "VCostUnitAllocationSessionForm";
            this.FormTranslator.Name = "FormTranslator";
            this.FormTranslator.ParentControl = this;
            this.FormTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormTranslator.TabIndex = 4;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "'Last changed'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(566, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(566, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new System.Drawing.Point(0, 609);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(1235, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.BookingActionUnit);
            this.ActionList1.Actions.Add(this.RepeatActionUnit);
            this.ActionList1.Actions.Add(this.CloseActionUnit);
            this.ActionList1.Actions.Add(this.ClearFilterActionUnit);
            this.ActionList1.Actions.Add(this.NewTemplateAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(136, 118);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // NewTemplateAction
            // 
            this.NewTemplateAction.Category = "";
            this.NewTemplateAction.Checked = false;
            this.NewTemplateAction.ID = "NewTemplateAction";
            this.NewTemplateAction.ImageIndex = 76;
            this.NewTemplateAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewTemplateAction.Text = "NewTemplateAction";
            this.NewTemplateAction.ToolTipText = "NewTemplateAction";
            this.NewTemplateAction.Execute += new System.EventHandler(this.NewTemplateAction_Execute);
            // 
            // BookingActionUnit
            // 
            this.BookingActionUnit.Category = "";
            this.BookingActionUnit.Checked = false;
            this.BookingActionUnit.ID = "BookingActionUnit";
            this.BookingActionUnit.ImageIndex = 92;
            this.BookingActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BookingActionUnit.Text = "Booking";
            this.BookingActionUnit.ToolTipText = "Buchen";
            this.BookingActionUnit.Execute += new System.EventHandler(this.BookingActionExecute);
            // 
            // RepeatActionUnit
            // 
            this.RepeatActionUnit.Category = "";
            this.RepeatActionUnit.Checked = false;
            this.RepeatActionUnit.ID = "RepeatActionUnit";
            this.RepeatActionUnit.ImageIndex = 15;
            this.RepeatActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.RepeatActionUnit.Text = "Repeat";
            this.RepeatActionUnit.ToolTipText = "Buchung wiederholen";
            this.RepeatActionUnit.Execute += new System.EventHandler(this.RepeatActionExecute);
            // 
            // CloseActionUnit
            // 
            this.CloseActionUnit.Category = "";
            this.CloseActionUnit.Checked = false;
            this.CloseActionUnit.ID = "CloseActionUnit";
            this.CloseActionUnit.ImageIndex = 75;
            this.CloseActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseActionUnit.Text = "Close";
            this.CloseActionUnit.ToolTipText = "Close";
            this.CloseActionUnit.Execute += new System.EventHandler(this.CloseActionExecute);
            // 
            // ClearFilterActionUnit
            // 
            this.ClearFilterActionUnit.Category = "";
            this.ClearFilterActionUnit.Checked = false;
            this.ClearFilterActionUnit.ID = "ClearFilterActionUnit";
            this.ClearFilterActionUnit.ImageIndex = 14;
            this.ClearFilterActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ClearFilterActionUnit.Text = "ClearFilter";
            this.ClearFilterActionUnit.ToolTipText = "Clear Filter";
            this.ClearFilterActionUnit.Execute += new System.EventHandler(this.ClearFilterAction_Execute);
            // 
            // Repeat1
            // 
            this.ActionList1.SetAction(this.Repeat1, this.RepeatActionUnit);
            this.Repeat1.Image = ((System.Drawing.Image)(resources.GetObject("Repeat1.Image")));
            this.Repeat1.ImageTransparentColor = System.Drawing.Color.White;
            this.Repeat1.Name = "Repeat1";
            this.Repeat1.Size = new System.Drawing.Size(110, 22);
            this.Repeat1.Text = "Repeat";
            this.Repeat1.ToolTipText = "Buchung wiederholen";
            // 
            // Extra1
            // 
            this.ActionList1.SetAction(this.Extra1, null);
            this.Extra1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Execute1,
            this.Repeat1});
            this.Extra1.Name = "Extra1";
            this.Extra1.Size = new System.Drawing.Size(32, 19);
            this.Extra1.Text = "E&xtra";
            // 
            // Execute1
            // 
            this.ActionList1.SetAction(this.Execute1, null);
            this.Execute1.Name = "Execute1";
            this.Execute1.Size = new System.Drawing.Size(110, 22);
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Costing";
            this.VHelpInfo1.HelpPage = "StepLadderSession";
            this.VHelpInfo1.Location = new System.Drawing.Point(12, 12);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // ExtraMenu
            // 
            this.ExtraMenu.Location = new System.Drawing.Point(0, 0);
            this.ExtraMenu.Name = "ExtraMenu";
            this.ExtraMenu.Size = new System.Drawing.Size(200, 24);
            this.ExtraMenu.TabIndex = 0;
            // 
            // TVCostUnitAllocationSessionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1235, 633);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.FormTranslator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VCostUnitAllocationSessionForm";
            this.Location = new System.Drawing.Point(335, 467);
            this.Name = "TVCostUnitAllocationSessionForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "CostUnitAllocationSession";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.Load += new System.EventHandler(this.TVCostUnitAllocationSessionForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.DetailTabSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// mCostUnitAllocationSessionDetailState.Dispose(), mCostUnitAllocationSessionListState.Dispose(), and mCostUnitAllocationSessionController.Dispose() are invoked and mCostUnitAllocationSessionController is set <c>null</c>.
        /// </summary>
        private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ((System.IDisposable)mCostUnitAllocationSessionDetailState)?.Dispose();
            ((System.IDisposable)mCostUnitAllocationSessionListState)?.Dispose();
            ((System.IDisposable)mCostUnitAllocationSessionController)?.Dispose();
            // From here on UpdateVActions skips all updates and GetDocumentController returns
            // null. The two state fields still point at the disposed states.
            this.mCostUnitAllocationSessionController = null;
        }
        /// <summary>
        /// mCostUnitAllocationSessionController.OnClose() is invoked; closing is cancelled if it returns <c>false</c>.
        /// </summary>
        private void FormCloseQuery(System.Object Sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs before FormDestroy, so the controller is still set here; a false result from
            // OnClose keeps the form open.
            e.Cancel = !(this.mCostUnitAllocationSessionController.OnClose());
        }

        /// <summary>
        /// mCostUnitAllocationSessionListState.Booking() or mCostUnitAllocationSessionDetailState.ExecuteCostUnitAllocationSession() is invoked when the Action BookingActionUnit has been executed.
        /// </summary>
        private void BookingActionExecute(System.Object Sender, System.EventArgs e)
        {
            // The list state is checked first; the detail state's handler runs only when the list
            // is not current. Booking in the list and executing in the detail are different calls.
            if (this.mCostUnitAllocationSessionListState != null && this.mCostUnitAllocationSessionListState.IsCurrentState())
                mCostUnitAllocationSessionListState.Booking();
            else if (this.mCostUnitAllocationSessionDetailState != null && this.mCostUnitAllocationSessionDetailState.IsCurrentState())
                mCostUnitAllocationSessionDetailState.ExecuteCostUnitAllocationSession();
        }

        /// <summary>
        /// CloseActionState() of the current list or detail state is invoked when the Action CloseActionUnit has been executed.
        /// </summary>
        private void CloseActionExecute(System.Object Sender, System.EventArgs e)
        {
            // The list state wins if it is current. Otherwise the detail state is tried, and
            // nothing happens when neither is current.
            if (this.mCostUnitAllocationSessionListState != null && this.mCostUnitAllocationSessionListState.IsCurrentState())
                mCostUnitAllocationSessionListState.CloseActionState();
            else if (this.mCostUnitAllocationSessionDetailState != null && this.mCostUnitAllocationSessionDetailState.IsCurrentState())
                mCostUnitAllocationSessionDetailState.CloseActionState();
        }

        /// <summary>
        /// RepeatActionState() of the current list or detail state is invoked when the Action RepeatActionUnit has been executed.
        /// </summary>
        private void RepeatActionExecute(System.Object Sender, System.EventArgs e)
        {
            // Same selection as the close handler: list first, then detail, and no call when
            // neither is current.
            if (this.mCostUnitAllocationSessionListState != null && this.mCostUnitAllocationSessionListState.IsCurrentState())
                mCostUnitAllocationSessionListState.RepeatActionState();
            else if (this.mCostUnitAllocationSessionDetailState != null && this.mCostUnitAllocationSessionDetailState.IsCurrentState())
                mCostUnitAllocationSessionDetailState.RepeatActionState();
        }

        /// <summary>
        /// Runs after InitializeComponent. It attaches the form to the host and binds the shared
        /// toolbar buttons.
        /// </summary>
        private void TVCostUnitAllocationSessionForm_Load(object sender, System.EventArgs e)
        {
            // Assumes the first open form is the MDI host; it supplies the parent, the icon and
            // the shared actions below.
            this.MdiParent = System.Windows.Forms.Application.OpenForms[0];
            // Taken from the same form used as MDI parent, so both always come from OpenForms[0].
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;

            // XP-Toolbar
            VarCom10.TTntActionList actionList = null;
            // The shared toolbar buttons are bound to the host's action list, found through its
            // "SaveAction". If that action is missing, actionList stays null and the SetAction
            // calls below throw.
            Burkovsky.Controls.TTntAction act = VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
            // Only a found action supplies the host's action list. That list is then used for
            // every binding below.
            if (act != null)
                actionList = (VarCom10.TTntActionList)act.ActionList;
            // Each shared button is bound by looking up an action name on the host form. A name
            // that is not found passes null to SetAction.
            actionList.SetAction(SaveButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
            actionList.SetAction(BackToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
            actionList.SetAction(DetailToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
            // NewButton and PrintButton are split buttons but are bound the same way as the plain
            // buttons.
            actionList.SetAction(NewButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
            actionList.SetAction(DeleteButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
            actionList.SetAction(PrintButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
            actionList.SetAction(FirstToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
            // UpToolButton maps to PreviousAction and DownToolButton to NextAction, matching their
            // tooltips "Previous" and "Next".
            actionList.SetAction(UpToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
            actionList.SetAction(DownToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
            actionList.SetAction(LastToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
            // ReloadAction is the last binding. Its enabled state follows SetReload in
            // UpdateVActions.
            actionList.SetAction(ReloadToolButton, VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));
        }
        
        /// <summary>
        /// The close logic runs through CloseActionUnit, which is bound to this button.
        /// </summary>
        private void TntToolButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the list filter that DoCommand may have set from another module.
        /// </summary>
        private void ClearFilterAction_Execute(object sender, EventArgs e)
        {
            // The same condition enables the action in UpdateVActions; it is checked again here
            // because the action can still be executed.
            if (this.mCostUnitAllocationSessionListState != null && this.mCostUnitAllocationSessionListState.IsCurrentState())
                mCostUnitAllocationSessionListState.ClearFilter();
        }

        /// <summary>
        /// Runs when NewTemplateAction executes, whether from NewCopiesToolButton or from the
        /// action itself.
        /// </summary>
        private void NewTemplateAction_Execute(object sender, EventArgs e)
        {
            // Opens the dialog for creating sessions from a template, and only from the list.
            if(this.mCostUnitAllocationSessionListState != null && this.mCostUnitAllocationSessionListState.IsCurrentState())
            {
                mCostUnitAllocationSessionListState.CreateSessionParamsDlg();
            }
        }
    }
}
