/*
 * Runs a session document window with two pages, a session list and a session detail, switched by
 * a tab-less page control. Initialize builds a SessionController, creates the list and detail
 * states around their frames, and links them as next and previous; the controller then answers the
 * queries UpdateVActions uses to enable toolbar buttons. The form's own actions (book, rebook,
 * close, template, clear filter) go to whichever state is current, and on load the shared toolbar
 * buttons are bound to actions taken from the first open form, which also becomes the MDI parent.
 * DoCommand lets a remote caller push eight filter values into the controller and refilter the
 * list, and closing asks the controller before disposing both states and the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VFormulaSession
{
    public class TVSessionForm : VarCom10.TVDocument, VarCom10.IRemotableControl
    {
        /// <summary>
        /// If InitializeComponent throws, the flag stays false and the form is released through the
        /// base class Dispose before the exception leaves the constructor.
        /// </summary>
        public TVSessionForm()
            : base()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Null until Initialize runs, which is why every handler below checks it before use.
        /// </summary>
        public SessionListState mSessionListState;
        /// <summary>
        /// Created in Initialize, returned by GetDocumentController, and disposed and set to null
        /// in FormDestroy.
        /// </summary>
        SessionController mSessionController;
        protected internal SessionDetailState mSessionDetailState;

        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private VarCom10.SharedImageList1 sharedImageList11;
        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripButton BackToolButton;
        public System.Windows.Forms.ToolStripButton DetailToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton1;
        public System.Windows.Forms.ToolStripSplitButton NewButton;
        public System.Windows.Forms.ToolStripButton TntToolButton5;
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
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripSeparator ToolButton4;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripSeparator TntToolButton4;
        public System.Windows.Forms.ToolStripButton TntToolButton1;
        public System.Windows.Forms.ToolStripButton TntToolButton2;
        public System.Windows.Forms.ToolStripButton TntToolButton3;
        public System.Windows.Forms.ToolStripSeparator TntToolButton7;
        public System.Windows.Forms.ToolStripButton TntToolButton6;
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public System.Windows.Forms.TabPage ListTabSheet;
        public TVSessionListFrame VSessionListFrame1;
        public System.Windows.Forms.TabPage DetailTabSheet;
        public TVSessionDetailFrame VSessionDetailFrame1;
        public System.Windows.Forms.StatusStrip BoStatusBar;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction BookActionF;
        public Burkovsky.Controls.TTntAction ReBookActionF;
        public Burkovsky.Controls.TTntAction CloseActionF;
        public Burkovsky.Controls.TTntAction TemplateActionF;
        public Burkovsky.Controls.TTntAction ClearFilterActionF;
        public VarCom10.TVTranslator FormTranslator;
        public VarCom10.TVTranslator ToolbarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Returns null before Initialize and after the form has closed.
        /// </summary>
        public override VarCom10.VDocumentController GetDocumentController()
        {
            return mSessionController;
        }


        /// <summary>
        /// Expects at least eight entries in the order year, period, area, plan, code, order, step,
        /// OidSum, each turned into text with ToString; fewer than eight throws
        /// IndexOutOfRangeException. Before Initialize nothing happens, and the result is null in
        /// every case.
        /// </summary>
        public virtual object[] DoCommand(object[] parameters)
        {
            if (mSessionListState != null && mSessionController != null)
            {
                mSessionController.Year = parameters[0].ToString();
                mSessionController.Period = parameters[1].ToString();
                mSessionController.Area = parameters[2].ToString();
                mSessionController.Plan = parameters[3].ToString();
                mSessionController.Code = parameters[4].ToString();
                mSessionController.Order = parameters[5].ToString();
                mSessionController.Step = parameters[6].ToString();
                mSessionController.OidSum = parameters[7].ToString();
                // Set after all eight values and just before RemoteFilter, which runs last on the
                // fully loaded controller.
                mSessionController.IsRemoteControl = true;
                mSessionListState.RemoteFilter();
            }
            return null;
        }


        /// <summary>
        /// Order matters: the controller must exist before the states that take it, and the list
        /// state before the detail state that takes it as an argument.
        /// </summary>
        public override void Initialize()
        {
            mSessionController = new VFormulaSession.SessionController(this);

            mSessionListState = new SessionListState(VSessionListFrame1, mSessionController);
            mSessionDetailState = new SessionDetailState(VSessionDetailFrame1, mSessionController, mSessionListState);

            mSessionController.AddState(mSessionListState);
            mSessionController.AddState(mSessionDetailState);
            // The list state acts as the navigator for the detail page and is its PREVIOUS_STATE,
            // while the detail state is the list's NEXT_STATE; the controller uses these links for
            // Back and Detail.
            mSessionDetailState.SetNavigator(mSessionListState);
            mSessionListState.AddState(StateNavigation.NEXT_STATE, mSessionDetailState);
            mSessionDetailState.AddState(StateNavigation.PREVIOUS_STATE, mSessionListState);

            // Indexes 0 and 1 match the order of ListTabSheet and DetailTabSheet in
            // VPageControlWithoutTabs1, which SetActivePageIndex switches between.
            mSessionListState.SetPageIndex(0);
            mSessionDetailState.SetPageIndex(1);

            VSessionListFrame1.SetState(mSessionListState);
            VSessionDetailFrame1.SetState(mSessionDetailState);

            //hide button
            if (!mSessionController.IsCompanySelectionEnabled())
            {
                // Only the separator is removed here; the company combo box stays on the toolbar
                // and is hidden through Visible in UpdateVActions.
                ClientToolBar.Items.Remove(ToolButton2);
            }
            else
            {
                mSessionController.InitCompanyComboBox(FirmaComboBox);
            }

            // Made current last, after every state, link and frame is wired.
            mSessionController.SetState(mSessionListState);

        }


        /// <summary>
        /// Next and Last are both enabled when the current item is not the last one; First and
        /// Previous when it is not the first. The five form actions are set even while the
        /// controller is null.
        /// </summary>
        public override void UpdateVActions()
        {
            if (mSessionController != null)
            {
                FirmaComboBox.Visible = mSessionController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mSessionController.IsCompanySelectable();
                SetReload(mSessionController.IsReloadable());

                SetBack(mSessionController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                SetDetail(mSessionController.IsStateEnabled(StateNavigation.NEXT_STATE));
                SetNext(!mSessionController.IsLastItem());
                SetPrevious(!mSessionController.IsFirstItem());
                SetLast(!mSessionController.IsLastItem());
                SetFirst(!mSessionController.IsFirstItem());

                SetSave(mSessionController.IsSaveable());
                SetNew(mSessionController.IsCreateable());
                SetDelete(mSessionController.IsDeleteable());
                SetPrint(mSessionController.IsPrintable());
            }

            // Template, clear filter, rebook and close are only offered on the list page; booking
            // is also offered on the detail page.
            TemplateActionF.Enabled = (mSessionListState != null && mSessionListState.IsCurrentState());
            ClearFilterActionF.Enabled = (mSessionListState != null && mSessionListState.IsCurrentState());
            ReBookActionF.Enabled = IsReBookable();
            CloseActionF.Enabled = IsCloseable();
            BookActionF.Enabled = IsBookable();
        }

        /// <summary>
        /// 0 shows the list page, 1 the detail page.
        /// </summary>
        public override void SetActivePageIndex(int index)
        {
            VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        /// <summary>
        /// The list state is asked first; if neither state is current the result is false.
        /// </summary>
        public bool IsBookable()
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                return mSessionListState.IsBookable();
            }
            else if (mSessionDetailState != null && mSessionDetailState.IsCurrentState())
            {
                return mSessionDetailState.IsBookable();
            }
            return false;
        }

        public bool IsCloseable()
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                return mSessionListState.IsCloseable();
            }
            return false;
        }

        public bool IsReBookable()
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                return mSessionListState.IsReBookable();
            }
            return false;
        }

        /// <summary>
        /// On the disposing path the base Dispose still runs when DisposeComponents throws; the
        /// finalizer path only calls the base.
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
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The container owns ActionList1, sharedImageList11, the image list built from it and
        /// VHelpInfo1, since each was created with this.components, so disposing it disposes them
        /// too.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
        	{
        		IDisposable dTempVar2 = components;
        		dTempVar2?.Dispose();
        	}
        }

        /// <summary>
        /// Lays out the toolbar with 26 items in fixed order, the separator ToolButton2 at index 16
        /// directly before FirmaComboBox at 17. ActionList1 binds TntToolButton5, 1, 2, 3 and 6 to
        /// the five form actions; the other buttons get no action until TVSessionForm_Load binds
        /// them to the main form's actions. ProtokollButton and ToolButton3 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripItem[] item = null;
            System.ComponentModel.ComponentResourceManager resources = null;
            item = null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSessionForm));
            this.ClientToolBar = new VarCom10.TVToolBar();
            this.BackToolButton = new System.Windows.Forms.ToolStripButton();
            this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
            this.TntToolButton5 = new System.Windows.Forms.ToolStripButton();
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
            this.TntToolButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.TntToolButton1 = new System.Windows.Forms.ToolStripButton();
            this.TntToolButton2 = new System.Windows.Forms.ToolStripButton();
            this.TntToolButton3 = new System.Windows.Forms.ToolStripButton();
            this.TntToolButton7 = new System.Windows.Forms.ToolStripSeparator();
            this.TntToolButton6 = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VSessionListFrame1 = new VFormulaSession.TVSessionListFrame();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.VSessionDetailFrame1 = new VFormulaSession.TVSessionDetailFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.TemplateActionF = new Burkovsky.Controls.TTntAction();
            this.BookActionF = new Burkovsky.Controls.TTntAction();
            this.ReBookActionF = new Burkovsky.Controls.TTntAction();
            this.CloseActionF = new Burkovsky.Controls.TTntAction();
            this.ClearFilterActionF = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.FormTranslator = new VarCom10.TVTranslator();
            this.ToolbarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            this.ActionList1.BeginInit();
            this.FormTranslator.BeginInit();
            this.ToolbarTranslator.BeginInit();
            this.SuspendLayout();
            // 
            // ClientToolBar
            // 
            item = new System.Windows.Forms.ToolStripItem[26];
            item[0] = this.BackToolButton;
            item[1] = this.DetailToolButton;
            item[2] = this.ToolButton1;
            item[3] = this.NewButton;
            item[4] = this.TntToolButton5;
            item[5] = this.SaveButton;
            item[6] = this.DeleteButton;
            item[7] = this.ToolButton7;
            item[8] = this.PrintButton;
            item[9] = this.ToolButton8;
            item[10] = this.FirstToolButton;
            item[11] = this.UpToolButton;
            item[12] = this.DownToolButton;
            item[13] = this.LastToolButton;
            item[14] = this.ToolButton3;
            item[15] = this.ProtokollButton;
            item[16] = this.ToolButton2;
            item[17] = this.FirmaComboBox;
            item[18] = this.ToolButton4;
            item[19] = this.ReloadToolButton;
            item[20] = this.TntToolButton4;
            item[21] = this.TntToolButton1;
            item[22] = this.TntToolButton2;
            item[23] = this.TntToolButton3;
            item[24] = this.TntToolButton7;
            item[25] = this.TntToolButton6;
            this.ClientToolBar.Items.AddRange(item);
            this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ClientToolBar.Size = new System.Drawing.Size(964, 26);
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
            // TntToolButton5
            // 
            this.ActionList1.SetAction(this.TntToolButton5, this.TemplateActionF);
            this.TntToolButton5.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton5.Image")));
            this.TntToolButton5.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton5.Name = "TntToolButton5";
            this.TntToolButton5.Size = new System.Drawing.Size(112, 23);
            this.TntToolButton5.Text = "TemplateAction";
            this.TntToolButton5.ToolTipText = "Template";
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
            // TntToolButton4
            // 
            this.ActionList1.SetAction(this.TntToolButton4, null);
            this.TntToolButton4.Name = "TntToolButton4";
            this.TntToolButton4.Size = new System.Drawing.Size(6, 26);
            // 
            // TntToolButton1
            // 
            this.ActionList1.SetAction(this.TntToolButton1, this.BookActionF);
            this.TntToolButton1.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton1.Image")));
            this.TntToolButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton1.Name = "TntToolButton1";
            this.TntToolButton1.Size = new System.Drawing.Size(89, 20);
            this.TntToolButton1.Text = "BookAction";
            this.TntToolButton1.ToolTipText = "Booking";
            this.TntToolButton1.Click += new System.EventHandler(this.TntToolButton1_Click);
            // 
            // TntToolButton2
            // 
            this.ActionList1.SetAction(this.TntToolButton2, this.ReBookActionF);
            this.TntToolButton2.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton2.Image")));
            this.TntToolButton2.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton2.Name = "TntToolButton2";
            this.TntToolButton2.Size = new System.Drawing.Size(102, 20);
            this.TntToolButton2.Text = "ReBookAction";
            this.TntToolButton2.ToolTipText = "ReBooking";
            // 
            // TntToolButton3
            // 
            this.ActionList1.SetAction(this.TntToolButton3, this.CloseActionF);
            this.TntToolButton3.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton3.Image")));
            this.TntToolButton3.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton3.Name = "TntToolButton3";
            this.TntToolButton3.Size = new System.Drawing.Size(91, 20);
            this.TntToolButton3.Text = "CloseAction";
            this.TntToolButton3.ToolTipText = "Close";
            // 
            // TntToolButton7
            // 
            this.ActionList1.SetAction(this.TntToolButton7, null);
            this.TntToolButton7.Name = "TntToolButton7";
            this.TntToolButton7.Size = new System.Drawing.Size(6, 6);
            // 
            // TntToolButton6
            // 
            this.ActionList1.SetAction(this.TntToolButton6, this.ClearFilterActionF);
            this.TntToolButton6.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton6.Image")));
            this.TntToolButton6.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButton6.Name = "TntToolButton6";
            this.TntToolButton6.Size = new System.Drawing.Size(115, 20);
            this.TntToolButton6.Text = "ClearFilterAction";
            this.TntToolButton6.ToolTipText = "Clear Filter";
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
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(964, 369);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.VSessionListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(956, 343);
            this.ListTabSheet.TabIndex = 0;
            // 
            // VSessionListFrame1
            // 
            this.VSessionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VSessionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VSessionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VSessionListFrame1.Name = "VSessionListFrame1";
            this.VSessionListFrame1.Size = new System.Drawing.Size(956, 343);
            this.VSessionListFrame1.TabIndex = 0;
            // 
            // DetailTabSheet
            // 
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.VSessionDetailFrame1);
            this.DetailTabSheet.ImageIndex = 1;
            this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new System.Drawing.Size(956, 346);
            this.DetailTabSheet.TabIndex = 1;
            // 
            // VSessionDetailFrame1
            // 
            this.VSessionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VSessionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VSessionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VSessionDetailFrame1.Name = "VSessionDetailFrame1";
            this.VSessionDetailFrame1.Size = new System.Drawing.Size(956, 346);
            this.VSessionDetailFrame1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(431, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(431, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new System.Drawing.Point(0, 395);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(964, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.TemplateActionF);
            this.ActionList1.Actions.Add(this.BookActionF);
            this.ActionList1.Actions.Add(this.ReBookActionF);
            this.ActionList1.Actions.Add(this.CloseActionF);
            this.ActionList1.Actions.Add(this.ClearFilterActionF);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(298, 36);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // TemplateActionF
            // 
            this.TemplateActionF.Category = "";
            this.TemplateActionF.Checked = false;
            this.TemplateActionF.ID = "TemplateActionF";
            this.TemplateActionF.ImageIndex = 5;
            this.TemplateActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.TemplateActionF.Text = "TemplateAction";
            this.TemplateActionF.ToolTipText = "Template";
            this.TemplateActionF.Execute += new System.EventHandler(this.TemplateActionExecute);
            // 
            // BookActionF
            // 
            this.BookActionF.Category = "";
            this.BookActionF.Checked = false;
            this.BookActionF.ID = "BookActionF";
            this.BookActionF.ImageIndex = 92;
            this.BookActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BookActionF.Text = "BookAction";
            this.BookActionF.ToolTipText = "Booking";
            this.BookActionF.Execute += new System.EventHandler(this.BookActionExecute);
            // 
            // ReBookActionF
            // 
            this.ReBookActionF.Category = "";
            this.ReBookActionF.Checked = false;
            this.ReBookActionF.ID = "ReBookActionF";
            this.ReBookActionF.ImageIndex = 15;
            this.ReBookActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ReBookActionF.Text = "ReBookAction";
            this.ReBookActionF.ToolTipText = "ReBooking";
            this.ReBookActionF.Execute += new System.EventHandler(this.ReBookActionExecute);
            // 
            // CloseActionF
            // 
            this.CloseActionF.Category = "";
            this.CloseActionF.Checked = false;
            this.CloseActionF.ID = "CloseActionF";
            this.CloseActionF.ImageIndex = 75;
            this.CloseActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseActionF.Text = "CloseAction";
            this.CloseActionF.ToolTipText = "Close";
            this.CloseActionF.Execute += new System.EventHandler(this.CloseActionExecute);
            // 
            // ClearFilterActionF
            // 
            this.ClearFilterActionF.Category = "";
            this.ClearFilterActionF.Checked = false;
            this.ClearFilterActionF.ID = "ClearFilterActionF";
            this.ClearFilterActionF.ImageIndex = 14;
            this.ClearFilterActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ClearFilterActionF.Text = "ClearFilterAction";
            this.ClearFilterActionF.ToolTipText = "Clear Filter";
            this.ClearFilterActionF.Execute += new System.EventHandler(this.ClearFilterActionExecute);
            // 
            // FormTranslator
            // 
            this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
            this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTranslator.DifferentParent = null;
            this.FormTranslator.Location = new System.Drawing.Point(0, 0);
            this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.Module = "VSessionForm";
            this.FormTranslator.Name = "FormTranslator";
            this.FormTranslator.ParentControl = this;
            this.FormTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormTranslator.TabIndex = 4;
            this.FormTranslator.Load += new System.EventHandler(this.FormTranslator_Load);
            // 
            // ToolbarTranslator
            // 
            this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
            this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new System.Drawing.Point(0, 0);
            this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.Module = "base";
            this.ToolbarTranslator.Name = "ToolbarTranslator";
            this.ToolbarTranslator.ParentControl = this.ClientToolBar;
            this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.TabIndex = 5;
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Costing";
            this.VHelpInfo1.HelpPage = "FormulaSession";
            this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // TVSessionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(964, 419);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormTranslator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VSessionForm";
            this.Location = new System.Drawing.Point(361, 224);
            this.Name = "TVSessionForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "Sessions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.Load += new System.EventHandler(this.TVSessionForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.DetailTabSheet.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            this.ActionList1.EndInit();
            this.FormTranslator.EndInit();
            this.ToolbarTranslator.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Detail state, list state and controller are disposed in that order; only the controller
        /// field is cleared, so GetDocumentController returns null afterwards and UpdateVActions
        /// skips its controller part.
        /// </summary>
        private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            {
                IDisposable dTempVar0 = mSessionDetailState;
        		dTempVar0?.Dispose();
            }
            {
                IDisposable dTempVar1 = mSessionListState;
        		dTempVar1?.Dispose();
            }
            {
                IDisposable dTempVar2 = mSessionController;
        		dTempVar2?.Dispose();
            }
            mSessionController = null;
        }

        /// <summary>
        /// Closing is cancelled whenever the controller's OnClose returns false.
        /// </summary>
        private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = (!mSessionController.OnClose());
        }

        /// <summary>
        /// Each action handler acts only while the list page is current; otherwise the action does
        /// nothing.
        /// </summary>
        private void ClearFilterActionExecute(object Sender, System.EventArgs e)
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                mSessionListState.ClearFilter();
            }
        }

        private void TemplateActionExecute(object Sender, System.EventArgs e)
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                mSessionListState.CreateTemplate();
            }
        }

        private void CloseActionExecute(object Sender, System.EventArgs e)
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                mSessionListState.CloseActionState();
            }
        }

        private void ReBookActionExecute(object Sender, System.EventArgs e)
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                mSessionListState.ReBookActionState();
            }
        }

        /// <summary>
        /// Booking tries the list page first, then the detail page, matching IsBookable.
        /// </summary>
        private void BookActionExecute(object Sender, System.EventArgs e)
        {
            if (mSessionListState != null && mSessionListState.IsCurrentState())
            {
                mSessionListState.Booking();
            }
            else if (mSessionDetailState != null && mSessionDetailState.IsCurrentState())
            {
                mSessionDetailState.Booking();
            }
        }

        private void TVSessionForm_Load(object sender, System.EventArgs e)
        {
            TTntActionList oActionList = null;
            Burkovsky.Controls.TTntAction oAction = null;
            // The first open form serves as the main window: it becomes the MDI parent and lends
            // its icon.
            this.MdiParent = System.Windows.Forms.Application.OpenForms[0];
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;

            oActionList = null;
            // The main form must expose SaveAction, since its action list is used for all bindings
            // below; if it is not found oActionList stays null and the first SetAction call
            // throws.
            oAction = NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
            if (oAction != null)
            {
                oActionList = (TTntActionList)oAction.ActionList;
            }

            // Each shared button is bound to the main form's action of matching name; UpToolButton
            // takes PreviousAction and DownToolButton takes NextAction.
            oActionList.SetAction(SaveButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
            oActionList.SetAction(BackToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
            oActionList.SetAction(DetailToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
            oActionList.SetAction(NewButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
            oActionList.SetAction(DeleteButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
            oActionList.SetAction(PrintButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
            oActionList.SetAction(FirstToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
            oActionList.SetAction(UpToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
            oActionList.SetAction(DownToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
            oActionList.SetAction(LastToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
            oActionList.SetAction(ReloadToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));

            // Relies on mSessionDetailState, which only Initialize sets.
            this.mSessionDetailState.GetFrame().VPageControl1.InitializeOriginalState();

        }

        private void FormTranslator_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Booking from this button runs through BookActionF, bound by ActionList1; this Click
        /// handler has no body.
        /// </summary>
        private void TntToolButton1_Click(object sender, System.EventArgs e)
        {

        }
    }
}
