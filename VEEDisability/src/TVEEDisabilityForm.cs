/*
 * Shows a document window with a standard list, a detail view and two more lists (history and
 * effective) on one tab-less page control, and moves between them through a state controller.
 * Initialize builds six states on that controller, links them into a navigation graph, gives each
 * a page index and list type, and activates the standard list. After each state change
 * UpdateVActions reads the controller's answers and sets the toolbar to match. On load the toolbar
 * buttons are bound to shared actions that the first open form owns, found by name. On close the
 * controller can veto through a workflow check, and then the states and the controller are
 * disposed. The controller field is the shared switch: it is null before Initialize and after
 * closing, and toolbar updates do nothing while it is null.
 */
using System;
using System.Runtime.ExceptionServices;
using Burkovsky.Controls;
using System.Windows.Forms;
using VarCom10;

namespace VEEDisability
{
    public class TVEEDisabilityForm : TVDocument
    {
        /// <summary>
        /// The six state fields stay null until Initialize fills them, and FormDestroy disposes
        /// them, which is why it checks each one for null first.
        /// </summary>
        public EEDisabilityListState mEEDisabilityListState;
        public EEDisabilityListState mEEDisabilityHistoryListState;
        public EEDisabilityListState mEEDisabilityEffectiveListState;
        public EEDisabilityDetailState mEEDisabilityDetailState;
        public EEDisabilityDetailState mEEDisabilityHistoryDetailState;
        public EEDisabilityDetailState mEEDisabilityEffectiveDetailState;
        /// <summary>
        /// InitializeComponent adds the toolbar items in field order, from Back to Effective, and
        /// UpdateVActions then sets whether each is enabled or visible.
        /// </summary>
        public TVToolBar ClientToolBar;
        public ToolStripButton BackToolButton;
        public ToolStripButton DetailToolButton;
        public ToolStripSeparator ToolButton1;
        public ToolStripSplitButton NewButton;
        public ToolStripButton SaveButton;
        public ToolStripButton DeleteButton;
        public ToolStripSeparator ToolButton7;
        public ToolStripSplitButton PrintButton;
        public ToolStripSeparator ToolButton8;
        /// <summary>
        /// The load handler binds First, Up, Down and Last to the main window's FirstAction,
        /// PreviousAction, NextAction and LastAction. UpdateVActions switches them from IsFirstItem
        /// and IsLastItem.
        /// </summary>
        public ToolStripButton FirstToolButton;
        public ToolStripButton UpToolButton;
        public ToolStripButton DownToolButton;
        public ToolStripButton LastToolButton;
        public ToolStripSeparator ToolButton3;
        public ToolStripButton ProtokollButton;
        public ToolStripSeparator ToolButton2;
        /// <summary>
        /// The controller fills the company box in Initialize before the first state is set.
        /// UpdateVActions shows it only when company selection is enabled and enables it only when
        /// a company is selectable.
        /// </summary>
        public TVCompanyComboBox FirmaComboBox;
        public ToolStripSeparator ToolButton4;
        public ToolStripButton ReloadToolButton;
        public ToolStripSeparator ToolButton5;
        /// <summary>
        /// The constructor binds these two buttons to the standard list frame's own actions. The
        /// main window's shared actions are not used for them.
        /// </summary>
        public ToolStripButton HistoryToolButton;
        public ToolStripButton EffectiveToolButton;
        /// <summary>
        /// Holds the list, detail, history and effective pages in that order. After construction,
        /// SetActivePageIndex chooses which page shows.
        /// </summary>
        public TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public TabPage ListTabSheet;
        /// <summary>
        /// Besides showing the standard list, this frame owns the HistoryAction and EffectiveAction
        /// that the toolbar buttons run and that UpdateVActions enables.
        /// </summary>
        public TVEEDisabilityListFrame VEEDisabilityListFrame1;
        public TabPage DetailTabSheet;
        /// <summary>
        /// This single detail frame serves all three detail states, so it shows whichever record
        /// the active detail state points at.
        /// </summary>
        public TVEEDisabilityDetailFrame VEEDisabilityDetailFrame1;
        public TabPage HistoryTabSheet;
        public TVEEDisabilityListFrame HVEEDisabilityListFrame;
        public TabPage EffectiveTabSheet;
        public TVEEDisabilityListFrame EVEEDisabilityListFrame;
        public StatusStrip BoStatusBar;
        /// <summary>
        /// The form's own action list. InitializeComponent binds every item to a null action. Later
        /// the constructor binds the history and effective buttons, and the load handler rebinds
        /// the rest through the main window's list.
        /// </summary>
        public TTntActionList ActionList1;
        public TTntAction StopAction;
        /// <summary>
        /// FormVTranslator has the whole form as its parent control and ToolBarTranslator has the
        /// toolbar. InitializeComponent gives each its own module name.
        /// </summary>
        public TVTranslator FormVTranslator;
        public TVTranslator ToolBarTranslator;
        public TVHelpInfo VHelpInfo1;
        public ToolStripStatusLabel toolStripStatusLabel3;
        public ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// Built from the shared image list in InitializeComponent and then set as ActionList1's
        /// image source.
        /// </summary>
        protected internal ImageList BaseImageListSmall;
        private SharedImageList1 sharedImageList11;
        protected internal ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Passed to the constructors of ActionList1, VHelpInfo1 and the shared image list, and
        /// disposed through DisposeComponents when the form is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set in Initialize and cleared in FormDestroy. UpdateVActions and GetDocumentController
        /// read it, and a null value means there is no live controller.
        /// </summary>
        private EEDisabilityController mEEDisabilityController;

        /// <summary>
        /// Builds only the controls and the two action bindings. The controller and the states are
        /// created later by Initialize, not here.
        /// </summary>
        public TVEEDisabilityForm()
        {
            // Stays false until construction finishes, so the finally block can tell a completed
            // constructor from one that threw.
            var flag = false;

            try
            {
                // This must run before the next two lines, because the list frame and its
                // HistoryAction and EffectiveAction exist only once it has run.
                InitializeComponent();
                // The toolbar's history and effective buttons run the list frame's own actions.
                // UpdateVActions enables or disables those actions through the frame, so the
                // buttons follow along.
                ActionList1.SetAction(HistoryToolButton, VEEDisabilityListFrame1.HistoryAction);
                ActionList1.SetAction(EffectiveToolButton, VEEDisabilityListFrame1.EffectiveAction);

                flag = true;
            }
            finally
            {
                // If InitializeComponent or the action binding threw, the partly built form is
                // disposed before the exception leaves the constructor.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds six states on one controller: a list state and a detail state for each of
        /// standard, history and effective. The three detail states share the single detail frame
        /// and differ only in the list state they return to and navigate.
        /// </summary>
        public override void Initialize()
        {
            // The controller must exist before any state, since every state constructor below
            // receives it.
            this.mEEDisabilityController = new EEDisabilityController(this);
            // On the first call the field passed as the last argument is still null. Only the
            // history and effective list states get the standard list state here.
            this.mEEDisabilityListState =
                new EEDisabilityListState(this.VEEDisabilityListFrame1, this.mEEDisabilityController,
                    this.mEEDisabilityListState);
            this.mEEDisabilityHistoryListState =
                new EEDisabilityListState(this.HVEEDisabilityListFrame, this.mEEDisabilityController,
                    this.mEEDisabilityListState);
            this.mEEDisabilityEffectiveListState =
                new EEDisabilityListState(this.EVEEDisabilityListFrame, this.mEEDisabilityController,
                    this.mEEDisabilityListState);
            this.mEEDisabilityDetailState =
                new EEDisabilityDetailState(this.VEEDisabilityDetailFrame1, this.mEEDisabilityController,
                    this.mEEDisabilityListState);
            this.mEEDisabilityHistoryDetailState =
                new EEDisabilityDetailState(this.VEEDisabilityDetailFrame1, this.mEEDisabilityController,
                    this.mEEDisabilityHistoryListState);
            this.mEEDisabilityEffectiveDetailState =
                new EEDisabilityDetailState(this.VEEDisabilityDetailFrame1, this.mEEDisabilityController,
                    this.mEEDisabilityEffectiveListState);
            // Every state must be registered with the controller before any state is activated by
            // SetState below.
            this.mEEDisabilityController.AddState(this.mEEDisabilityListState);
            this.mEEDisabilityController.AddState(this.mEEDisabilityHistoryListState);
            this.mEEDisabilityController.AddState(this.mEEDisabilityEffectiveListState);
            this.mEEDisabilityController.AddState(this.mEEDisabilityDetailState);
            this.mEEDisabilityController.AddState(this.mEEDisabilityHistoryDetailState);
            this.mEEDisabilityController.AddState(this.mEEDisabilityEffectiveDetailState);
            // Each detail state walks the records of its own list, so First, Up, Down and Last in
            // a detail view move through that list.
            this.mEEDisabilityDetailState.SetNavigator(this.mEEDisabilityListState);
            this.mEEDisabilityHistoryDetailState.SetNavigator(this.mEEDisabilityHistoryListState);
            this.mEEDisabilityEffectiveDetailState.SetNavigator(this.mEEDisabilityEffectiveListState);
            // Only the standard list reaches the history and effective lists. Those two lead back
            // to the standard list, and each detail state leads back to the list it came from.
            this.mEEDisabilityListState.AddState(StateNavigation.NEXT_STATE,
                this.mEEDisabilityDetailState);
            this.mEEDisabilityListState.AddState(StateNavigation.HISTORY_STATE,
                this.mEEDisabilityHistoryListState);
            this.mEEDisabilityListState.AddState(StateNavigation.EFFECTIVE_STATE,
                this.mEEDisabilityEffectiveListState);
            this.mEEDisabilityDetailState.AddState(StateNavigation.PREVIOUS_STATE,
                this.mEEDisabilityListState);
            this.mEEDisabilityHistoryListState.AddState(StateNavigation.NEXT_STATE,
                this.mEEDisabilityHistoryDetailState);
            this.mEEDisabilityHistoryListState.AddState(StateNavigation.PREVIOUS_STATE,
                this.mEEDisabilityListState);
            this.mEEDisabilityHistoryDetailState.AddState(StateNavigation.PREVIOUS_STATE,
                this.mEEDisabilityHistoryListState);
            this.mEEDisabilityEffectiveListState.AddState(StateNavigation.NEXT_STATE,
                this.mEEDisabilityEffectiveDetailState);
            this.mEEDisabilityEffectiveListState.AddState(StateNavigation.PREVIOUS_STATE,
                this.mEEDisabilityListState);
            this.mEEDisabilityEffectiveDetailState.AddState(StateNavigation.PREVIOUS_STATE,
                this.mEEDisabilityEffectiveListState);
            // Page indexes match the order the tab pages are added in InitializeComponent: list 0,
            // detail 1, history 2, effective 3. All three detail states show page 1. Reordering
            // the pages means changing these numbers too.
            this.mEEDisabilityListState.SetPageIndex(0);
            this.mEEDisabilityHistoryListState.SetPageIndex(2);
            this.mEEDisabilityEffectiveListState.SetPageIndex(3);
            this.mEEDisabilityDetailState.SetPageIndex(1);
            this.mEEDisabilityHistoryDetailState.SetPageIndex(1);
            this.mEEDisabilityEffectiveDetailState.SetPageIndex(1);
            // Each state carries the type of its list, so a detail state knows whether it shows
            // standard, history or effective data.
            this.mEEDisabilityDetailState.SetListType(PersonnelGui.StateType.STD_STATE);
            this.mEEDisabilityHistoryDetailState.SetListType(PersonnelGui.StateType.HISTORY_STATE);
            this.mEEDisabilityEffectiveDetailState.SetListType(PersonnelGui.StateType.EFFECTIVE_STATE);
            this.mEEDisabilityListState.SetListType(PersonnelGui.StateType.STD_STATE);
            this.mEEDisabilityHistoryListState.SetListType(PersonnelGui.StateType.HISTORY_STATE);
            this.mEEDisabilityEffectiveListState.SetListType(PersonnelGui.StateType.EFFECTIVE_STATE);
            // The company box is filled before the first state is set, so that state starts with a
            // company to work with.
            this.mEEDisabilityController.InitCompanyComboBox(this.FirmaComboBox);
            // The standard list state is activated first, so the window opens on page 0 with
            // standard data.
            this.mEEDisabilityController.SetState(this.mEEDisabilityListState);
            // Calls made before this point did nothing because the controller was still null, so
            // this one brings the toolbar in line with the first state.
            this.UpdateVActions();
        }

        /// <summary>
        /// Brings the toolbar in line with the current state. It runs after every state change the
        /// controller reports.
        /// </summary>
        public override void UpdateVActions()
        {
            // The controller is null before Initialize and again once FormDestroy has run. Calls
            // in those windows leave the toolbar untouched.
            if (this.mEEDisabilityController != null)
            {
                // The separator in front of the company box is shown or hidden with it, so no lone
                // separator is left on the toolbar.
                this.FirmaComboBox.Visible = this.mEEDisabilityController.IsCompanySelectionEnabled();
                this.ToolButton2.Visible = this.mEEDisabilityController.IsCompanySelectionEnabled();
                this.FirmaComboBox.Enabled = this.mEEDisabilityController.IsCompanySelectable();
                this.SetReload(this.mEEDisabilityController.IsReloadable());

                // A window opened from an entry point has no view to go back to, so Back stays off
                // whatever the state says.
                if (this.mEEDisabilityController.IsFromEntry)
                {
                    this.SetBack(false);
                }
                else
                {
                    this.SetBack(this.mEEDisabilityController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                }

                // In Initialize only the three list states get a NEXT_STATE link, so Detail can be
                // on only in a list view.
                this.SetDetail(this.mEEDisabilityController.IsStateEnabled(StateNavigation.NEXT_STATE));
                // Down and Last are both off on the last item, and Up and First on the first. With
                // one item, all four are off.
                this.SetNext(!this.mEEDisabilityController.IsLastItem());
                this.SetPrevious(!this.mEEDisabilityController.IsFirstItem());
                this.SetLast(!this.mEEDisabilityController.IsLastItem());
                this.SetFirst(!this.mEEDisabilityController.IsFirstItem());
                this.SetSave(this.mEEDisabilityController.IsSaveable());
                this.SetNew(this.mEEDisabilityController.IsCreateable());
                this.SetDelete(this.mEEDisabilityController.IsDeleteable());
                // History and effective switch together. Both follow the one controller check.
                this.VEEDisabilityListFrame1.HistoryAction.Enabled = this.mEEDisabilityController.IsHEEnabled();
                this.VEEDisabilityListFrame1.EffectiveAction.Enabled = this.mEEDisabilityController.IsHEEnabled();
                // Refresh repaints the toolbar so the new visible and enabled flags show at once.
                this.ClientToolBar.Refresh();
            }
        }

        /// <summary>
        /// Passes the index straight to the page control with no range check here. The valid values
        /// are 0 to 3, as laid out in Initialize.
        /// </summary>
        public override void SetActivePageIndex(int index)
        {
            this.VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        /// <summary>
        /// Gives the base document its controller. Returns null before Initialize and after the
        /// form is closed.
        /// </summary>
        public override VDocumentController GetDocumentController()
        {
            return this.mEEDisabilityController;
        }

        /// <summary>
        /// components is still null if InitializeComponent threw before creating the container,
        /// which can happen when the constructor fails.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Creates every control, configures them while layout is suspended, and resumes layout at
        /// the end. The order of the Controls.Add calls on the page control fixes the page indexes
        /// that Initialize uses. Every toolbar and tab item is first bound to a null action on
        /// ActionList1, and the real actions are attached afterwards. It also wires Load,
        /// FormClosed and FormClosing to the handlers below, so those handlers run only on a fully
        /// built form.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStripItem[] toolStripItemArray = null;
            System.ComponentModel.ComponentResourceManager
                componentResourceManager =
                    new System.ComponentModel.ComponentResourceManager(
                        typeof(VEEDisability.TVEEDisabilityForm));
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
            this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton5 = new System.Windows.Forms.ToolStripSeparator();
            this.HistoryToolButton = new System.Windows.Forms.ToolStripButton();
            this.EffectiveToolButton = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VEEDisabilityListFrame1 = new VEEDisability.TVEEDisabilityListFrame();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.VEEDisabilityDetailFrame1 = new VEEDisability.TVEEDisabilityDetailFrame();
            this.HistoryTabSheet = new System.Windows.Forms.TabPage();
            this.HVEEDisabilityListFrame = new VEEDisability.TVEEDisabilityListFrame();
            this.EffectiveTabSheet = new System.Windows.Forms.TabPage();
            this.EVEEDisabilityListFrame = new VEEDisability.TVEEDisabilityListFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.StopAction = new Burkovsky.Controls.TTntAction();
            this.FormVTranslator = new VarCom10.TVTranslator();
            this.ToolBarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall =
                this.sharedImageList11.NewImageList(this.components,
                    ((VarCom10.SharedImageList1) this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            this.HistoryTabSheet.SuspendLayout();
            this.EffectiveTabSheet.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).BeginInit();
            this.SuspendLayout();
            toolStripItemArray = new ToolStripItem[] { this.BackToolButton,
                this.DetailToolButton, this.ToolButton1, this.NewButton, this.SaveButton,
                this.DeleteButton, this.ToolButton7, this.PrintButton, this.ToolButton8,
                this.FirstToolButton, this.UpToolButton, this.DownToolButton, this.LastToolButton,
                this.ToolButton3, this.ProtokollButton, this.ToolButton2, this.FirmaComboBox,
                this.ToolButton4, this.ReloadToolButton, this.ToolButton5, this.HistoryToolButton,
                this.EffectiveToolButton };
            this.ClientToolBar.Items.AddRange(toolStripItemArray);
            this.ClientToolBar.LicensedButtons =
                (System.Collections.Generic.List<string>)componentResourceManager.GetObject(
                    "ClientToolBar.LicensedButtons");
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ClientToolBar.Size = new System.Drawing.Size(902, 25);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            this.ActionList1.SetAction(this.BackToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new System.Drawing.Size(33, 22);
            this.BackToolButton.Text = "Back";
            this.ActionList1.SetAction(this.DetailToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new System.Drawing.Size(38, 22);
            this.DetailToolButton.Text = "Detail";
            this.ActionList1.SetAction(this.ToolButton1,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton1.Name = "ToolButton1";
            this.ToolButton1.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.NewButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(76, 22);
            this.NewButton.Text = "NewButton";
            this.ActionList1.SetAction(this.SaveButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(67, 22);
            this.SaveButton.Text = "SaveButton";
            this.ActionList1.SetAction(this.DeleteButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(74, 22);
            this.DeleteButton.Text = "DeleteButton";
            this.ActionList1.SetAction(this.ToolButton7,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton7.Name = "ToolButton7";
            this.ToolButton7.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.PrintButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(77, 22);
            this.PrintButton.Text = "PrintButton";
            this.ActionList1.SetAction(this.ToolButton8,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.FirstToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new System.Drawing.Size(32, 22);
            this.FirstToolButton.Text = "First";
            this.ActionList1.SetAction(this.UpToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(24, 22);
            this.UpToolButton.Text = "Up";
            this.ActionList1.SetAction(this.DownToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(38, 22);
            this.DownToolButton.Text = "Down";
            this.ActionList1.SetAction(this.LastToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(61, 22);
            this.LastToolButton.Text = "LastAction";
            this.ActionList1.SetAction(this.ToolButton3,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new System.Drawing.Size(6, 25);
            this.ToolButton3.Visible = false;
            this.ActionList1.SetAction(this.ProtokollButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ProtokollButton.Name = "ProtokollButton";
            this.ProtokollButton.Size = new System.Drawing.Size(52, 22);
            this.ProtokollButton.Text = "Protokoll";
            this.ProtokollButton.Visible = false;
            this.ActionList1.SetAction(this.ToolButton2,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.FirmaComboBox,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(121, 22);
            this.ActionList1.SetAction(this.ToolButton4,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton4.Name = "ToolButton4";
            this.ToolButton4.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.ReloadToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(74, 22);
            this.ReloadToolButton.Text = "ReloadAction";
            this.ActionList1.SetAction(this.ToolButton5,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ToolButton5.Name = "ToolButton5";
            this.ToolButton5.Size = new System.Drawing.Size(6, 25);
            this.ActionList1.SetAction(this.HistoryToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.HistoryToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.HistoryToolButton.Name = "HistoryToolButton";
            this.HistoryToolButton.Size = new System.Drawing.Size(123, 22);
            this.HistoryToolButton.Text = "Aktuell wirksame Werte";
            this.HistoryToolButton.ToolTipText = "Aktuell wirksame Werte";
            this.ActionList1.SetAction(this.EffectiveToolButton,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.EffectiveToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.EffectiveToolButton.Name = "EffectiveToolButton";
            this.EffectiveToolButton.Size = new System.Drawing.Size(98, 17);
            this.EffectiveToolButton.Text = "Komplette Historie";
            this.EffectiveToolButton.ToolTipText = "Komplette Historie";
            this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.HistoryTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.EffectiveTabSheet);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 25);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(902, 519);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            this.ActionList1.SetAction(this.ListTabSheet,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.ListTabSheet.Controls.Add(this.VEEDisabilityListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(894, 493);
            this.ListTabSheet.TabIndex = 0;
            this.VEEDisabilityListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VEEDisabilityListFrame1.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VEEDisabilityListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VEEDisabilityListFrame1.Name = "VEEDisabilityListFrame1";
            this.VEEDisabilityListFrame1.Size = new System.Drawing.Size(894, 493);
            this.VEEDisabilityListFrame1.TabIndex = 0;
            this.ActionList1.SetAction(this.DetailTabSheet,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.DetailTabSheet.Controls.Add(this.VEEDisabilityDetailFrame1);
            this.DetailTabSheet.ImageIndex = 1;
            this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new System.Drawing.Size(894, 493);
            this.DetailTabSheet.TabIndex = 1;
            this.VEEDisabilityDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VEEDisabilityDetailFrame1.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VEEDisabilityDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VEEDisabilityDetailFrame1.Name = "VEEDisabilityDetailFrame1";
            this.VEEDisabilityDetailFrame1.Size = new System.Drawing.Size(894, 493);
            this.VEEDisabilityDetailFrame1.TabIndex = 0;
            this.ActionList1.SetAction(this.HistoryTabSheet,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.HistoryTabSheet.Controls.Add(this.HVEEDisabilityListFrame);
            this.HistoryTabSheet.ImageIndex = 3;
            this.HistoryTabSheet.Location = new System.Drawing.Point(4, 22);
            this.HistoryTabSheet.Name = "HistoryTabSheet";
            this.HistoryTabSheet.Size = new System.Drawing.Size(894, 493);
            this.HistoryTabSheet.TabIndex = 2;
            this.HVEEDisabilityListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HVEEDisabilityListFrame.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HVEEDisabilityListFrame.Location = new System.Drawing.Point(0, 0);
            this.HVEEDisabilityListFrame.Name = "HVEEDisabilityListFrame";
            this.HVEEDisabilityListFrame.Size = new System.Drawing.Size(894, 493);
            this.HVEEDisabilityListFrame.TabIndex = 0;
            this.ActionList1.SetAction(this.EffectiveTabSheet,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.EffectiveTabSheet.Controls.Add(this.EVEEDisabilityListFrame);
            this.EffectiveTabSheet.ImageIndex = 4;
            this.EffectiveTabSheet.Location = new System.Drawing.Point(4, 22);
            this.EffectiveTabSheet.Name = "EffectiveTabSheet";
            this.EffectiveTabSheet.Size = new System.Drawing.Size(894, 493);
            this.EffectiveTabSheet.TabIndex = 3;
            this.EVEEDisabilityListFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EVEEDisabilityListFrame.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EVEEDisabilityListFrame.Location = new System.Drawing.Point(0, 0);
            this.EVEEDisabilityListFrame.Name = "EVEEDisabilityListFrame";
            this.EVEEDisabilityListFrame.Size = new System.Drawing.Size(894, 493);
            this.EVEEDisabilityListFrame.TabIndex = 0;
            this.ActionList1.SetAction(this.toolStripStatusLabel1,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.toolStripStatusLabel1.BorderSides =
                ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(
                    (((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left |
                       System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) |
                      System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) |
                     System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(79, 17);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            this.ActionList1.SetAction(this.toolStripStatusLabel2,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.toolStripStatusLabel2.BorderSides =
                ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(
                    (((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left |
                       System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) |
                      System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) |
                     System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(404, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.ActionList1.SetAction(this.toolStripStatusLabel3,
                ((Burkovsky.Controls.TTntAction)(null)));
            this.toolStripStatusLabel3.BorderSides =
                ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(
                    (((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left |
                       System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) |
                      System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) |
                     System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(404, 17);
            this.toolStripStatusLabel3.Spring = true;
            toolStripItemArray = new ToolStripItem[] { this.toolStripStatusLabel1,
                this.toolStripStatusLabel2, this.toolStripStatusLabel3 };
            this.BoStatusBar.Items.AddRange(toolStripItemArray);
            this.BoStatusBar.Location = new System.Drawing.Point(0, 544);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(902, 22);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.BackgroundImage =
                ((System.Drawing.Image)(componentResourceManager.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(644, 4);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            this.StopAction.Category = "";
            this.StopAction.Checked = false;
            this.StopAction.ID = "";
            this.StopAction.ImageIndex = 42;
            this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.StopAction.Text = "StopAction";
            this.StopAction.ToolTipText = "";
            this.FormVTranslator.BackgroundImage =
                ((System.Drawing.Image)(componentResourceManager.GetObject("FormVTranslator.BackgroundImage")));
            this.FormVTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormVTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormVTranslator.DifferentParent = null;
            this.FormVTranslator.Location = new System.Drawing.Point(24, 48);
            this.FormVTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.Module = "PYEEDisability";
            this.FormVTranslator.Name = "FormVTranslator";
            this.FormVTranslator.ParentControl = this;
            this.FormVTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormVTranslator.TabIndex = 4;
            this.ToolBarTranslator.BackgroundImage =
                ((System.Drawing.Image)(componentResourceManager.GetObject("ToolBarTranslator.BackgroundImage")));
            this.ToolBarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolBarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolBarTranslator.DifferentParent = "ToolBar";
            this.ToolBarTranslator.Location = new System.Drawing.Point(88, 48);
            this.ToolBarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.Module = "base";
            this.ToolBarTranslator.Name = "ToolBarTranslator";
            this.ToolBarTranslator.ParentControl = this.ClientToolBar;
            this.ToolBarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.TabIndex = 5;
            this.VHelpInfo1.BackgroundImage =
                ((System.Drawing.Image)(componentResourceManager.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Personnel";
            this.VHelpInfo1.HelpPage = "EEDisability";
            this.VHelpInfo1.Location = new System.Drawing.Point(232, 48);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(902, 566);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormVTranslator);
            this.Controls.Add(this.ToolBarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VEEDisabilityForm";
            this.Location = new System.Drawing.Point(184, 109);
            this.MinimumSize = new System.Drawing.Size(910, 600);
            this.Name = "TVEEDisabilityForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "Mitarbeiter - Schwerbehinderung";
            this.Load += new System.EventHandler(this.TVEEDisabilityForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.DetailTabSheet.ResumeLayout(false);
            this.HistoryTabSheet.ResumeLayout(false);
            this.EffectiveTabSheet.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The controller field is cleared first, so any UpdateVActions call made while the states
        /// are disposed does nothing. The controller itself is disposed last, after every state
        /// that refers to it.
        /// </summary>
        private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            VDocumentController controller = null;
            controller = this.mEEDisabilityController;
            this.mEEDisabilityController = null;
            // Each state is disposed only if Initialize created it. If the form closes without
            // Initialize having run, all six are null and only the null controller check remains.
            if (this.mEEDisabilityListState != null)
            {
                this.mEEDisabilityListState.Dispose();
            }

            if (this.mEEDisabilityHistoryListState != null)
            {
                this.mEEDisabilityHistoryListState.Dispose();
            }

            if (this.mEEDisabilityEffectiveListState != null)
            {
                this.mEEDisabilityEffectiveListState.Dispose();
            }

            if (this.mEEDisabilityDetailState != null)
            {
                this.mEEDisabilityDetailState.Dispose();
            }

            if (this.mEEDisabilityHistoryDetailState != null)
            {
                this.mEEDisabilityHistoryDetailState.Dispose();
            }

            if (this.mEEDisabilityEffectiveDetailState != null)
            {
                this.mEEDisabilityEffectiveDetailState.Dispose();
            }

            // controller holds the value read before the field was cleared, so it is null only
            // when Initialize never ran.
            if (controller != null)
            {
                controller.Dispose();
            }
        }

        /// <summary>
        /// A true result from CheckWorkflow cancels the close. Only the standard detail state is
        /// checked, even when a history or effective view is active.
        /// </summary>
        private void FormCloseQuery(object Sender, FormClosingEventArgs e)
        {
            // Expects Initialize to have run, because the controller field is used here without a
            // null check.
            e.Cancel =
                this.mEEDisabilityController.CheckWorkflow(this.mEEDisabilityDetailState);
        }

        /// <summary>
        /// Runs on Load and binds the toolbar buttons to actions that the first open form owns. A
        /// button whose lookup finds nothing is bound to null.
        /// </summary>
        private void TVEEDisabilityForm_Load(object sender, System.EventArgs e)
        {
            VarCom10.TTntActionList item = null;
            Burkovsky.Controls.TTntAction tTntAction = null;
            // The first open form is taken as the main window. This form becomes its MDI child and
            // takes its icon.
            base.MdiParent = System.Windows.Forms.Application.OpenForms[0];
            base.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
            item = null;
            // The shared actions live on the main window. The list that owns SaveAction is used to
            // bind all the toolbar buttons, so the buttons run the main window's actions rather
            // than the form's own ActionList1.
            tTntAction =
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "SaveAction");
            if (tTntAction != null)
            {
                item = (VarCom10.TTntActionList)tTntAction.ActionList;
            }

            // Every lookup below searches the main window by name. A name it cannot find gives a
            // null action for that button; without the shared actions there is nothing to bind.
            if (item == null)
                return;
            item.SetAction(this.SaveButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "SaveAction"));
            item.SetAction(this.BackToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "BackAction"));
            item.SetAction(this.DetailToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "DetailAction"));
            item.SetAction(this.NewButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "NewAction"));
            item.SetAction(this.DeleteButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "DeleteAction"));
            item.SetAction(this.PrintButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "PrintAction"));
            item.SetAction(this.FirstToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "FirstAction"));
            // Up maps to PreviousAction and Down to NextAction. The action names looked up here,
            // not the button names, must match the actions on the main window.
            item.SetAction(this.UpToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "PreviousAction"));
            item.SetAction(this.DownToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "NextAction"));
            item.SetAction(this.LastToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "LastAction"));
            item.SetAction(this.ReloadToolButton,
                VarCom10.NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0],
                    "ReloadAction"));
        }

        /// <summary>
        /// Releases only the component container and the base form. The controller and the states
        /// are disposed separately, in FormDestroy, when the form is closed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                                        bool disposing)
        {
            // Finalizer path: the component container is left alone and only the base class cleans
            // up.
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                // The finally block makes base cleanup run even if disposing a component throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
