/*
 * Hosts the cost allocation session screen as an MDI child. InitializeComponent builds a toolbar,
 * a tabless page control with a list page and a detail page, and four form-local actions (book,
 * clear, repeat, close). The standard buttons are bound at load time to actions found on the first
 * open form. Initialize then creates the controller and both states and links them as next and
 * previous, and UpdateVActions is the one place that turns controller and state answers into
 * button enablement. The action handlers dispatch to whichever state reports itself current, and
 * on close the detail state, list state and controller are disposed in the reverse of their
 * creation order.
 */
using Burkovsky.Controls;
using ForwardSoftware.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VarCom10;

namespace VCostingAllocationSession {
    /// <summary>
    /// Windows Forms document for cost allocation sessions: a list state and a detail state share
    /// one controller, and the toolbar actions are routed to whichever state is current.
    /// </summary>
    public class TVCostingAllocationSessionForm : TVDocument, IRemotableControl {
        /// <summary>
        /// Null until Initialize runs; every handler and UpdateVActions checks it before use.
        /// </summary>
        public CostingAllocationSessionListState mCostingAllocationSessionListState;
        /// <summary>
        /// Bound to ExecuteToolButton; UpdateVActions recomputes its Enabled from IsExecutable on
        /// every refresh.
        /// </summary>
        private Burkovsky.Controls.TTntAction BookActionAlloc;
        /// <summary>
        /// Bound to toolStripButton2; enabled only while the list is current and reports
        /// IsCloseable.
        /// </summary>
        private Burkovsky.Controls.TTntAction CloseActionAlloc;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        /// <summary>
        /// Bound to toolStripButton1; UpdateVActions hides it on every refresh.
        /// </summary>
        private Burkovsky.Controls.TTntAction ClearActionAlloc;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        /// <summary>
        /// Bound to toolStripButton3; enabled only while the list is current and reports
        /// IsRepeatable.
        /// </summary>
        private Burkovsky.Controls.TTntAction RepeatActionAlloc;
        /// <summary>
        /// Created in Initialize with the list state as its navigator and previous state; null
        /// before that.
        /// </summary>
        public CostingAllocationSessionDetailState mCostingAllocationSessionDetailState;
        /// <summary>
        /// Holds every toolbar item in display order, and ToolbarTranslator uses it as its
        /// ParentControl.
        /// </summary>
        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripButton BackToolButton;
        public System.Windows.Forms.ToolStripButton DetailToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton1;
        /// <summary>
        /// New and Print are split buttons; like the plain buttons, they get their actions only in
        /// the Load handler.
        /// </summary>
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
        public System.Windows.Forms.ToolStripSeparator ToolButton3;
        /// <summary>
        /// Starts hidden together with its separator ToolButton3, and nothing in this class makes
        /// either visible.
        /// </summary>
        public System.Windows.Forms.ToolStripButton ProtokollButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton2;
        /// <summary>
        /// Filled by the controller in Initialize; UpdateVActions sets its visibility and enabled
        /// state from the controller.
        /// </summary>
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripSeparator ToolButton4;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton5;
        public System.Windows.Forms.ToolStripButton ExecuteToolButton;
        /// <summary>
        /// Page 0 is ListTabSheet and page 1 is DetailTabSheet, in the order they are added to its
        /// Controls.
        /// </summary>
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public System.Windows.Forms.TabPage ListTabSheet;
        public TVCostingAllocationSessionListFrame VCostingAllocationSessionListFrame1;
        public System.Windows.Forms.TabPage DetailTabSheet;
        public TVCostingAllocationSessionDetailFrame VCostingAllocationSessionDetailFrame1;
        public System.Windows.Forms.StatusStrip BoStatusBar;
        public VarCom10.TTntActionList ActionList1;
        /// <summary>
        /// Translates the form under module VCostingAllocationSessionForm, while ToolbarTranslator
        /// covers only the toolbar under module base.
        /// </summary>
        public VarCom10.TVTranslator FormTranslator;
        public VarCom10.TVTranslator ToolbarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.MenuStrip ExtraMenu;
        public System.Windows.Forms.ToolStripMenuItem Extra1;
        public System.Windows.Forms.ToolStripMenuItem Execute1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private VarCom10.SharedImageList1 sharedImageList11;
        /// <summary>
        /// Derived from the shared image list and assigned as ActionList1.ActionImages, so each
        /// action's ImageIndex points into this list.
        /// </summary>
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        /// <summary>
        /// ActionList1, sharedImageList11, VHelpInfo1 and BaseImageListSmall are created with this
        /// container and are released when Dispose_components disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built in Initialize and set back to null in FormDestroy, so null means either not yet
        /// started or already closed.
        /// </summary>
        private CostingAllocationSessionController mCostingAllocationSessionController;

        #region Wizard generated code

        /// <summary>
        /// If InitializeComponent throws, the partly built form is disposed at once so the
        /// components created so far are released.
        /// </summary>
        public TVCostingAllocationSessionForm() {
            bool objectsCreated = false;
            try {
                InitializeComponent();
                objectsCreated = true;
            }
            finally {
                if (!objectsCreated) {
                    // Calls the base implementation directly, bypassing this class's override and
                    // so Dispose_components as well, while the form is only partly built.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only an explicit Dispose releases the designer container; on the finalizer path just
            // the base class runs, because managed components may already be finalized.
            if (disposing) {
                try {
                    Dispose_components();
                }
                finally {
                    // Runs in finally so the base form is disposed even when disposing the
                    // components throws.
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }

        private void Dispose_components() {
            // The null check covers a form whose InitializeComponent stopped before the container
            // was created.
            if (components != null) {
                components.Dispose();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingAllocationSessionForm));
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
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExecuteToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VCostingAllocationSessionListFrame1 = new TVCostingAllocationSessionListFrame();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.VCostingAllocationSessionDetailFrame1 = new TVCostingAllocationSessionDetailFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.ClearActionAlloc = new Burkovsky.Controls.TTntAction();
            this.BookActionAlloc = new Burkovsky.Controls.TTntAction();
            this.RepeatActionAlloc = new Burkovsky.Controls.TTntAction();
            this.CloseActionAlloc = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((SharedImageList1)this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Extra1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Execute1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FormTranslator = new VarCom10.TVTranslator();
            this.ToolbarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ExtraMenu = new System.Windows.Forms.MenuStrip();
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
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
            this.ToolButton3,
            this.ProtokollButton,
            this.ToolButton2,
            this.FirmaComboBox,
            this.ToolButton4,
            this.ReloadToolButton,
            this.ToolButton5,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.ExecuteToolButton,
            this.toolStripButton3,
            this.toolStripButton2});
            this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ClientToolBar.Size = new System.Drawing.Size(1016, 26);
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
            // toolStripButton1
            // 
            this.ActionList1.SetAction(this.toolStripButton1, this.ClearActionAlloc);
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton1.Text = "ClearAction";
            this.toolStripButton1.ToolTipText = "Clear";
            // 
            // toolStripSeparator1
            // 
            this.ActionList1.SetAction(this.toolStripSeparator1, null);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // ExecuteToolButton
            // 
            this.ActionList1.SetAction(this.ExecuteToolButton, this.BookActionAlloc);
            this.ExecuteToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ExecuteToolButton.Image")));
            this.ExecuteToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ExecuteToolButton.Name = "ExecuteToolButton";
            this.ExecuteToolButton.Size = new System.Drawing.Size(54, 23);
            this.ExecuteToolButton.Text = "Book";
            this.ExecuteToolButton.ToolTipText = "Umlagebuchungen durchführen";
            // 
            // toolStripButton3
            // 
            this.ActionList1.SetAction(this.toolStripButton3, this.RepeatActionAlloc);
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton3.Text = "repeat run";
            this.toolStripButton3.ToolTipText = "repeat";
            // 
            // toolStripButton2
            // 
            this.ActionList1.SetAction(this.toolStripButton2, this.CloseActionAlloc);
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton2.Text = "CloseAction";
            this.toolStripButton2.ToolTipText = "Close";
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
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(1016, 603);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.VCostingAllocationSessionListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(1008, 577);
            this.ListTabSheet.TabIndex = 0;
            // 
            // VCostingAllocationSessionListFrame1
            // 
            this.VCostingAllocationSessionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VCostingAllocationSessionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCostingAllocationSessionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCostingAllocationSessionListFrame1.Name = "VCostingAllocationSessionListFrame1";
            this.VCostingAllocationSessionListFrame1.Size = new System.Drawing.Size(1008, 577);
            this.VCostingAllocationSessionListFrame1.TabIndex = 0;
            // 
            // DetailTabSheet
            // 
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.VCostingAllocationSessionDetailFrame1);
            this.DetailTabSheet.ImageIndex = 1;
            this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new System.Drawing.Size(1008, 577);
            this.DetailTabSheet.TabIndex = 1;
            // 
            // VCostingAllocationSessionDetailFrame1
            // 
            this.VCostingAllocationSessionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VCostingAllocationSessionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCostingAllocationSessionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCostingAllocationSessionDetailFrame1.Name = "VCostingAllocationSessionDetailFrame1";
            this.VCostingAllocationSessionDetailFrame1.Size = new System.Drawing.Size(1008, 577);
            this.VCostingAllocationSessionDetailFrame1.TabIndex = 0;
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
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(457, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(457, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new System.Drawing.Point(0, 629);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(1016, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.BookActionAlloc);
            this.ActionList1.Actions.Add(this.CloseActionAlloc);
            this.ActionList1.Actions.Add(this.ClearActionAlloc);
            this.ActionList1.Actions.Add(this.RepeatActionAlloc);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(618, 216);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // ClearActionAlloc
            // 
            this.ClearActionAlloc.Category = "";
            this.ClearActionAlloc.Checked = false;
            this.ClearActionAlloc.ID = "ClearActionAlloc";
            this.ClearActionAlloc.ImageIndex = 14;
            this.ClearActionAlloc.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ClearActionAlloc.Text = "ClearAction";
            this.ClearActionAlloc.ToolTipText = "Clear";
            this.ClearActionAlloc.Execute += new System.EventHandler(this.ClearAction_Execute);
            // 
            // BookActionAlloc
            // 
            this.BookActionAlloc.Category = "";
            this.BookActionAlloc.Checked = false;
            this.BookActionAlloc.ID = "BookActionAlloc";
            this.BookActionAlloc.ImageIndex = 92;
            this.BookActionAlloc.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BookActionAlloc.Text = "Book";
            this.BookActionAlloc.ToolTipText = "Umlagebuchungen durchführen";
            this.BookActionAlloc.Execute += new System.EventHandler(this.BookAction_Execute);
            // 
            // RepeatActionAlloc
            // 
            this.RepeatActionAlloc.Category = "";
            this.RepeatActionAlloc.Checked = false;
            this.RepeatActionAlloc.ID = "RepeatActionAlloc";
            this.RepeatActionAlloc.ImageIndex = 15;
            this.RepeatActionAlloc.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.RepeatActionAlloc.Text = "repeat run";
            this.RepeatActionAlloc.ToolTipText = "repeat";
            this.RepeatActionAlloc.Execute += new System.EventHandler(this.RepeatAction_Execute);
            // 
            // CloseActionAlloc
            // 
            this.CloseActionAlloc.Category = "";
            this.CloseActionAlloc.Checked = false;
            this.CloseActionAlloc.ID = "CloseActionAlloc";
            this.CloseActionAlloc.ImageIndex = 75;
            this.CloseActionAlloc.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseActionAlloc.Text = "CloseAction";
            this.CloseActionAlloc.ToolTipText = "Close";
            this.CloseActionAlloc.Execute += new System.EventHandler(this.CloseAction_Execute);
            // 
            // Extra1
            // 
            this.ActionList1.SetAction(this.Extra1, null);
            this.Extra1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Execute1});
            this.Extra1.Name = "Extra1";
            this.Extra1.Size = new System.Drawing.Size(44, 20);
            this.Extra1.Text = "E&xtra";
            // 
            // Execute1
            // 
            this.ActionList1.SetAction(this.Execute1, null);
            this.Execute1.Name = "Execute1";
            this.Execute1.Size = new System.Drawing.Size(67, 22);
            // 
            // FormTranslator
            // 
            this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
            this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTranslator.DifferentParent = null;
            this.FormTranslator.Location = new System.Drawing.Point(100, 10);
            this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.Module = "VCostingAllocationSessionForm";
            this.FormTranslator.Name = "FormTranslator";
            this.FormTranslator.ParentControl = this;
            this.FormTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormTranslator.TabIndex = 4;
            // 
            // ToolbarTranslator
            // 
            this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
            this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new System.Drawing.Point(120, 20);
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
            this.VHelpInfo1.HelpPage = "CostingAllocationSession";
            this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // ExtraMenu
            // 
            this.ExtraMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Extra1});
            this.ExtraMenu.Location = new System.Drawing.Point(70, 244);
            this.ExtraMenu.Name = "ExtraMenu";
            this.ExtraMenu.Size = new System.Drawing.Size(200, 24);
            this.ExtraMenu.TabIndex = 0;
            // 
            // TVCostingAllocationSessionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 653);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormTranslator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VCostingAllocationSessionForm";
            this.Location = new System.Drawing.Point(278, 198);
            this.Name = "TVCostingAllocationSessionForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "CostingAllocationSession";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.Load += new System.EventHandler(this.TVCostingAllocationSessionForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.DetailTabSheet.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
            this.ExtraMenu.ResumeLayout(false);
            this.ExtraMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        #endregion Wizard generated code

        #region Events

        /// <summary>
        /// Runs after FormCloseQuery has let the close go through. The detail state is disposed
        /// before the list state it was built with, and the controller last; the controller field
        /// is then cleared so GetDocumentController returns null and UpdateVActions skips the
        /// controller-driven buttons.
        /// </summary>
        private void FormDestroy(Object Sender, FormClosedEventArgs e) {
            // One IDisposable local is reused for all three objects, and each disposal is guarded
            // so a form closed before Initialize does not throw here.
            IDisposable varobj;
            varobj = mCostingAllocationSessionDetailState;
            if (varobj != null) {
                varobj.Dispose();
            }

            varobj = mCostingAllocationSessionListState;
            if (varobj != null) {
                varobj.Dispose();
            }

            varobj = mCostingAllocationSessionController;
            if (varobj != null) {
                varobj.Dispose();
            }

            // Only the controller reference is cleared; the two state fields keep referring to the
            // disposed states after this point.
            mCostingAllocationSessionController = null;
        }

        /// <summary>
        /// The controller decides whether the form may close; OnClose returning false cancels the
        /// close. Once the close is accepted the list frame is disabled so it takes no more input
        /// while the form goes away. With no controller (Initialize not yet called) the close is
        /// never blocked.
        /// </summary>
        private void FormCloseQuery(Object Sender, FormClosingEventArgs e) {
            if (mCostingAllocationSessionController != null) {
                e.Cancel = !mCostingAllocationSessionController.OnClose();
                if (!e.Cancel) {
                    VCostingAllocationSessionListFrame1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs when the form is first shown, so OpenForms[0] is whichever form the application
        /// opened first.
        /// </summary>
        private void TVCostingAllocationSessionForm_Load(object sender, EventArgs e) {
            TTntActionList hAL = null;

            // OpenForms[0] is taken as the main MDI window; the form becomes its child and borrows
            // its icon. This needs at least one open form, or indexing throws.
            MdiParent = System.Windows.Forms.Application.OpenForms[0];
            Icon = System.Windows.Forms.Application.OpenForms[0].Icon;

            hAL = null;
            // The shared navigation actions live on the main window. Their action list is taken
            // from the SaveAction found there, so every later binding depends on that action
            // existing; if it is not found, hAL stays null and the SetAction calls throw.
            TTntAction hA = NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction");
            if (hA != null) {
                hAL = (TTntActionList)hA.ActionList;
            }

            // Binds each standard toolbar button to the main window's action of the same role.
            // These buttons were left unbound in InitializeComponent, and they are bound here
            // because the main window only exists at load time.
            hAL.SetAction(SaveButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "SaveAction"));
            // Each lookup is by action name on the main window; a name that is not found passes
            // null to SetAction, as InitializeComponent does for its unbound items.
            hAL.SetAction(BackToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "BackAction"));
            hAL.SetAction(DetailToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DetailAction"));
            hAL.SetAction(NewButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NewAction"));
            hAL.SetAction(DeleteButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "DeleteAction"));
            hAL.SetAction(PrintButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PrintAction"));
            hAL.SetAction(FirstToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "FirstAction"));
            hAL.SetAction(UpToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "PreviousAction"));
            hAL.SetAction(DownToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "NextAction"));
            hAL.SetAction(LastToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "LastAction"));
            hAL.SetAction(ReloadToolButton, NetHelpers.FindActionByName(System.Windows.Forms.Application.OpenForms[0], "ReloadAction"));

        }

        private void VCostingAllocationSessionListFrame1DetailActionExecute(object sender, EventArgs e) {
            VCostingAllocationSessionListFrame1.DetailActionExecute(sender, e);
        }

        /// <summary>
        /// Booking goes to the detail state when it is current, otherwise to the list state; when
        /// neither is current nothing happens. The same priority is used by IsExecutable, so the
        /// button's enabled state matches what it would run.
        /// </summary>
        private void BookAction_Execute(object sender, EventArgs e) {
            // For example, if the detail page is shown and both states report current, only the
            // detail state books.
            Boolean DetailState, ListState;
            DetailState = mCostingAllocationSessionDetailState != null && mCostingAllocationSessionDetailState.IsCurrentState();
            ListState = mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState();
            if (DetailState) {
                mCostingAllocationSessionDetailState.ExecuteCostAllocationSession();
            }
            else if (ListState) {
                mCostingAllocationSessionListState.ExecuteCostAllocationSession();
            }
        }

        /// <summary>
        /// Clear, close and repeat act only on the list; when the detail page is current they do
        /// nothing.
        /// </summary>
        private void ClearAction_Execute(object sender, EventArgs e) {
            if (mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState()) {
                mCostingAllocationSessionListState.ClearFilter();
            }
        }

        /// <summary>
        /// UpdateVActions also requires IsCloseable before enabling this action, but the handler
        /// itself checks only that the list is current.
        /// </summary>
        private void CloseAction_Execute(object sender, EventArgs e) {
            if (mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState()) {
                mCostingAllocationSessionListState.CloseActionState();
            }
        }

        /// <summary>
        /// Enabling this action also requires IsRepeatable; the handler repeats only the
        /// current-state check.
        /// </summary>
        private void RepeatAction_Execute(object sender, EventArgs e) {
            if (mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState()) {
                mCostingAllocationSessionListState.RepeatActionState();
            }
        }

        #endregion Events

        #region Override

        /// <summary>
        /// Entry point for remote callers that set the list filter. p0 must hold at least five
        /// non-null elements, each turned into a string with ToString; fewer throw
        /// IndexOutOfRangeException and a null element throws NullReferenceException. Before
        /// Initialize has created the list state the call is ignored. It always returns null.
        /// </summary>
        public virtual object[] DoCommand(object[] p0) {
            // The elements keep their positions, so p0[0] becomes the first SetRemoteFilter
            // argument and p0[4] the fifth; any elements after index 4 are ignored.
            String para0, para1, para2, para3, para4;
            para0 = null;
            para1 = null;
            para2 = null;
            para3 = null;
            para4 = null;
            if (mCostingAllocationSessionListState != null) {
                para0 = p0[0].ToString();
                para1 = p0[1].ToString();
                para2 = p0[2].ToString();
                para3 = p0[3].ToString();
                para4 = p0[4].ToString();
                mCostingAllocationSessionListState.SetRemoteFilter(para0, para1, para2, para3, para4);
            }

            return null;
        }

        /// <summary>
        /// Returns null before Initialize and after FormDestroy, the same two windows in which
        /// UpdateVActions and FormCloseQuery skip their controller work.
        /// </summary>
        public override VarCom10.VDocumentController GetDocumentController() {
            return mCostingAllocationSessionController;
        }

        /// <summary>
        /// Order matters: the controller must exist before the states that take it, and the list
        /// state before the detail state, which keeps it as navigator and previous state. Page 0 is
        /// the list and page 1 the detail, matching ListTabSheet and DetailTabSheet. The list is
        /// made current last, after the frames and company box are wired, so the first refresh sees
        /// a complete setup.
        /// </summary>
        public override void Initialize() {
            mCostingAllocationSessionController = new CostingAllocationSessionController(this);
            mCostingAllocationSessionListState = new CostingAllocationSessionListState(VCostingAllocationSessionListFrame1,
                mCostingAllocationSessionController);
            mCostingAllocationSessionDetailState =
                new CostingAllocationSessionDetailState(VCostingAllocationSessionDetailFrame1,
                        mCostingAllocationSessionController, mCostingAllocationSessionListState);
            // Both states are registered with the controller before any navigation links between
            // them are set.
            mCostingAllocationSessionController.AddState(mCostingAllocationSessionListState);
            mCostingAllocationSessionController.AddState(mCostingAllocationSessionDetailState);
            mCostingAllocationSessionDetailState.SetNavigator(mCostingAllocationSessionListState);
            // NEXT_STATE from the list and PREVIOUS_STATE from the detail form a two-way link, and
            // UpdateVActions asks IsStateEnabled for exactly these two keys to drive Detail and
            // Back.
            mCostingAllocationSessionListState.AddState(VarCom10.StateNavigation.NEXT_STATE,
                mCostingAllocationSessionDetailState);
            mCostingAllocationSessionDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE,
                mCostingAllocationSessionListState);
            // These indexes must stay in step with the order of VPageControlWithoutTabs1's pages,
            // which adds ListTabSheet first.
            mCostingAllocationSessionListState.SetPageIndex(0);
            mCostingAllocationSessionDetailState.SetPageIndex(1);
            // The frames receive their states only after all links and page indexes are in place.
            VCostingAllocationSessionListFrame1.SetState(mCostingAllocationSessionListState);
            VCostingAllocationSessionDetailFrame1.SetState(mCostingAllocationSessionDetailState);
            // The company box is filled before the first SetState, and UpdateVActions later shows
            // or hides it.
            mCostingAllocationSessionController.InitCompanyComboBox(FirmaComboBox);
            mCostingAllocationSessionController.SetState(mCostingAllocationSessionListState);
        }

        /// <summary>
        /// Refreshes the enabled and visible state of every action. The standard buttons follow the
        /// controller, and both First/Previous and Next/Last are driven by the same first-item and
        /// last-item tests. Book follows IsExecutable; close and repeat are allowed only while the
        /// list is current and reports them possible.
        /// </summary>
        public override void UpdateVActions() {
            // ListState is evaluated after the controller block, so Book, Close and Repeat are
            // still refreshed when no controller exists.
            bool ListState;
            if (mCostingAllocationSessionController != null) {
                // The company separator is shown and hidden together with the combo box so no
                // stray separator remains.
                FirmaComboBox.Visible = mCostingAllocationSessionController.IsCompanySelectionEnabled();
                ToolButton2.Visible = mCostingAllocationSessionController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mCostingAllocationSessionController.IsCompanySelectable();

                // SetReload and the other Set helpers are called unqualified and come from the
                // base document class; each receives the controller's answer for the current
                // state.
                SetReload(mCostingAllocationSessionController.IsReloadable());
                SetBack(mCostingAllocationSessionController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
                SetDetail(mCostingAllocationSessionController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));
                // On the last row IsLastItem is true, so Next and Last are disabled while First
                // and Previous stay enabled unless that row is also the first; with a single row
                // all four are off.
                SetNext(!mCostingAllocationSessionController.IsLastItem());
                SetPrevious(!mCostingAllocationSessionController.IsFirstItem());
                SetLast(!mCostingAllocationSessionController.IsLastItem());
                SetFirst(!mCostingAllocationSessionController.IsFirstItem());
                SetSave(mCostingAllocationSessionController.IsSaveable());
                SetNew(mCostingAllocationSessionController.IsCreateable());
                SetDelete(mCostingAllocationSessionController.IsDeleteable());
                SetPrint(mCostingAllocationSessionController.IsPrintable());
            }

            // This is set outside the controller block, so Book is disabled through IsExecutable
            // even before Initialize.
            BookActionAlloc.Enabled = IsExecutable();

            ListState = mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState();

            // Clear is always hidden here, although ClearAction_Execute remains wired.
            ClearActionAlloc.Visible = false;
            // For example, with the detail page shown ListState is false, so Close is disabled
            // whatever IsCloseable would report.
            if (ListState && mCostingAllocationSessionListState.IsCloseable()) {
                CloseActionAlloc.Enabled = true;
            }
            else {
                CloseActionAlloc.Enabled = false;
            }

            // Repeat follows the same pattern as Close: both conditions must hold, and the else
            // branch resets the action on every refresh.
            if (ListState && mCostingAllocationSessionListState.IsRepeatable()) {
                RepeatActionAlloc.Enabled = true;
            }
            else {
                RepeatActionAlloc.Enabled = false;
            }
        }

        /// <summary>
        /// Receives the page indexes given to the states in Initialize: 0 for the list and 1 for
        /// the detail.
        /// </summary>
        public override void SetActivePageIndex(int index) {
            VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        #endregion Override

        #region Logic

        /// <summary>
        /// True only when the current state, detail first and then list, reports it can book; false
        /// when no state is current or the states do not exist yet.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsExecutable() {
            bool DetailState, ListState;
            DetailState = mCostingAllocationSessionDetailState != null && mCostingAllocationSessionDetailState.IsCurrentState();
            ListState = mCostingAllocationSessionListState != null && mCostingAllocationSessionListState.IsCurrentState();
            if (DetailState) {
                return mCostingAllocationSessionDetailState.IsExecutable();
            }
            else if (ListState) {
                return mCostingAllocationSessionListState.IsExecutable();
            }
            // Reached before Initialize as well, which lets UpdateVActions call this at any time.
            return false;
        }

        #endregion Logic
    }
}
