using System;
using System.Windows.Forms;
using System.Drawing;


namespace VCompanyFoundation
{
    public class TVCompanyFoundationForm : VarCom10.TVDocument
    {
        public CompanyFoundationListState mCompanyFoundationListState;
		public CompanyFoundationDetailState mCompanyFoundationDetailState;
		public CompanyFoundationListState mCompanyFoundationHistoryListState;
		public CompanyFoundationDetailState mCompanyFoundationHistoryDetailState;
		public CompanyFoundationListState mCompanyFoundationEffectiveListState;
		public CompanyFoundationDetailState mCompanyFoundationEffectiveDetailState;
		public PComponents.NoteListState mNoteListState;

		private ToolStripSeparator toolStripSeparator1;
		public CompanyFoundationContactListState mCompanyFoundationContactListState;
		public CompanyFoundationAttributiveCompanyListState mCompanyFoundationAttributiveCompanyListState;

		protected internal ImageList BaseImageListSmall;

        private VarCom10.SharedImageList1 sharedImageList11;

        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripButton BackToolButton;
        public System.Windows.Forms.ToolStripButton DetailToolButton;
        public ToolStripSeparator ToolButton1;
        public System.Windows.Forms.ToolStripSplitButton NewButton;
        public System.Windows.Forms.ToolStripButton SaveButton;
        public System.Windows.Forms.ToolStripButton DeleteButton;
        public ToolStripSeparator ToolButton7;
        public System.Windows.Forms.ToolStripSplitButton PrintButton;
        public ToolStripSeparator ToolButton8;
        public System.Windows.Forms.ToolStripButton FirstToolButton;
        public System.Windows.Forms.ToolStripButton UpToolButton;
        public System.Windows.Forms.ToolStripButton DownToolButton;
        public System.Windows.Forms.ToolStripButton LastToolButton;
        public ToolStripSeparator ToolButton3;
        public System.Windows.Forms.ToolStripButton ProtokollButton;
        public ToolStripSeparator ToolButton2;
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public ToolStripSeparator SeparatorToolButton6;
        public System.Windows.Forms.ToolStripButton HistoryToolButton;
        public System.Windows.Forms.ToolStripButton EffectiveToolButton;

        public ToolStripSeparator ToolButton4;
        public System.Windows.Forms.ToolStripButton EmployeeCheckUpToolButton;
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public TabPage ListTabSheet;
        public TVCompanyFoundationListFrame VCompanyFoundationListFrame1;
        public TabPage DetailTabSheet;
        public TVCompanyFoundationDetailFrame VCompanyFoundationDetailFrame1;
        public TabPage HistoryTabSheet;
        public TVCompanyFoundationListFrame HVCompanyFoundationListFrame;
        public TabPage EffectiveTabSheet;
        public TVCompanyFoundationListFrame EVCompanyFoundationListFrame;
        public StatusStrip BoStatusBar;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction EmployeeCheckUpAction;
        public VarCom10.TVTranslator FormVTranslator;
        public VarCom10.TVTranslator ToolBarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        private System.ComponentModel.IContainer components;
        private CompanyFoundationController mCompanyFoundationController;

        public TVCompanyFoundationForm()
        {
            bool success = false;

            try
            {
                InitializeComponent();

                this.ActionList1.SetAction(HistoryToolButton, VCompanyFoundationListFrame1.HistoryAction);
                this.ActionList1.SetAction(EffectiveToolButton, VCompanyFoundationListFrame1.EffectiveAction);


                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }


        public override VarCom10.VDocumentController GetDocumentController()
        {
            return this.mCompanyFoundationController;
        }

        public override void Initialize()
        {
            this.mCompanyFoundationController = new CompanyFoundationController(this);

            this.mCompanyFoundationListState = new CompanyFoundationListState(this.VCompanyFoundationListFrame1, this.mCompanyFoundationController, this.mCompanyFoundationListState);
            this.mNoteListState = new PComponents.NoteListState(this.VCompanyFoundationDetailFrame1.PNotePanel1, this.mCompanyFoundationController, this.mNoteListState);
            this.mCompanyFoundationContactListState = new CompanyFoundationContactListState(this.VCompanyFoundationDetailFrame1.VCompanyFoundationContactListFrame1, this.mCompanyFoundationController, this.mCompanyFoundationContactListState);
            this.mCompanyFoundationAttributiveCompanyListState = new CompanyFoundationAttributiveCompanyListState(this.VCompanyFoundationDetailFrame1.VCompanyFoundationAttributiveCompanyListFrame1, this.mCompanyFoundationController, this.mCompanyFoundationAttributiveCompanyListState);
            
            this.mCompanyFoundationHistoryListState = new CompanyFoundationListState(this.HVCompanyFoundationListFrame, this.mCompanyFoundationController, this.mCompanyFoundationListState);
            this.mCompanyFoundationEffectiveListState = new CompanyFoundationListState(this.EVCompanyFoundationListFrame, this.mCompanyFoundationController, this.mCompanyFoundationListState);
            
            this.mCompanyFoundationDetailState = new CompanyFoundationDetailState(this.VCompanyFoundationDetailFrame1, this.mCompanyFoundationController, this.mCompanyFoundationListState);
            this.mCompanyFoundationHistoryDetailState = new CompanyFoundationDetailState(this.VCompanyFoundationDetailFrame1, this.mCompanyFoundationController, this.mCompanyFoundationHistoryListState);
            this.mCompanyFoundationEffectiveDetailState = new CompanyFoundationDetailState(this.VCompanyFoundationDetailFrame1, this.mCompanyFoundationController, this.mCompanyFoundationEffectiveListState);

            this.mCompanyFoundationDetailState.SetNoteListState(this.mNoteListState);
            this.mCompanyFoundationDetailState.SetCompanyFoundationContactListState(mCompanyFoundationContactListState);
            this.mCompanyFoundationDetailState.SetCompanyFoundationAttributiveCompanyListState(mCompanyFoundationAttributiveCompanyListState);
            this.mCompanyFoundationHistoryDetailState.SetNoteListState(this.mNoteListState);
            this.mCompanyFoundationHistoryDetailState.SetCompanyFoundationContactListState(mCompanyFoundationContactListState);
            this.mCompanyFoundationHistoryDetailState.SetCompanyFoundationAttributiveCompanyListState(mCompanyFoundationAttributiveCompanyListState);
            this.mCompanyFoundationEffectiveDetailState.SetNoteListState(this.mNoteListState);
            this.mCompanyFoundationEffectiveDetailState.SetCompanyFoundationContactListState(mCompanyFoundationContactListState);
            this.mCompanyFoundationEffectiveDetailState.SetCompanyFoundationAttributiveCompanyListState(mCompanyFoundationAttributiveCompanyListState);

            this.mCompanyFoundationController.AddState(this.mCompanyFoundationListState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationHistoryListState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationEffectiveListState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationDetailState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationHistoryDetailState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationEffectiveDetailState);
            this.mCompanyFoundationController.AddState(this.mNoteListState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationContactListState);
            this.mCompanyFoundationController.AddState(this.mCompanyFoundationAttributiveCompanyListState);

            this.mCompanyFoundationDetailState.SetNavigator(this.mCompanyFoundationListState);
            this.mCompanyFoundationHistoryDetailState.SetNavigator(this.mCompanyFoundationHistoryListState);
            this.mCompanyFoundationEffectiveDetailState.SetNavigator(this.mCompanyFoundationEffectiveListState);

            this.mCompanyFoundationListState.AddState(VarCom10.StateNavigation.NEXT_STATE, this.mCompanyFoundationDetailState);
            this.mCompanyFoundationListState.AddState(VarCom10.StateNavigation.HISTORY_STATE, this.mCompanyFoundationHistoryListState);
            this.mCompanyFoundationListState.AddState(VarCom10.StateNavigation.EFFECTIVE_STATE, this.mCompanyFoundationEffectiveListState);

            this.mCompanyFoundationDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, this.mCompanyFoundationListState);

            this.mCompanyFoundationHistoryListState.AddState(VarCom10.StateNavigation.NEXT_STATE, this.mCompanyFoundationHistoryDetailState);
            this.mCompanyFoundationHistoryListState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, this.mCompanyFoundationListState);

            this.mCompanyFoundationHistoryDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, this.mCompanyFoundationHistoryListState);

            this.mCompanyFoundationEffectiveListState.AddState(VarCom10.StateNavigation.NEXT_STATE, this.mCompanyFoundationEffectiveDetailState);
            this.mCompanyFoundationEffectiveListState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, this.mCompanyFoundationListState);

            this.mCompanyFoundationEffectiveDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, this.mCompanyFoundationEffectiveListState);


            this.mCompanyFoundationListState.SetPageIndex(0);
            this.mCompanyFoundationHistoryListState.SetPageIndex(2);
            this.mCompanyFoundationEffectiveListState.SetPageIndex(3);
            this.mCompanyFoundationDetailState.SetPageIndex(1);
            this.mCompanyFoundationHistoryDetailState.SetPageIndex(1);
            this.mCompanyFoundationEffectiveDetailState.SetPageIndex(1);

            this.mCompanyFoundationListState.SetListType(PersonnelGui.StateType.STD_STATE);
            this.mCompanyFoundationHistoryListState.SetListType(PersonnelGui.StateType.HISTORY_STATE);
            this.mCompanyFoundationEffectiveListState.SetListType(PersonnelGui.StateType.EFFECTIVE_STATE);

            this.mCompanyFoundationDetailState.SetListType(PersonnelGui.StateType.STD_STATE);
            this.mCompanyFoundationHistoryDetailState.SetListType(PersonnelGui.StateType.HISTORY_STATE);
            this.mCompanyFoundationEffectiveDetailState.SetListType(PersonnelGui.StateType.EFFECTIVE_STATE);

            this.mCompanyFoundationController.SetState(this.mCompanyFoundationListState);

     }

     public override void UpdateVActions()
     {
        if (this.mCompanyFoundationController != null)
        {
           this.FirmaComboBox.Visible = this.mCompanyFoundationController.IsCompanySelectionEnabled();
           this.ToolButton2.Visible = this.mCompanyFoundationController.IsCompanySelectionEnabled();
           this.FirmaComboBox.Enabled = this.mCompanyFoundationController.IsCompanySelectable();

           this.SetReload(this.mCompanyFoundationController.IsReloadable());

           this.SetBack(this.mCompanyFoundationController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
           this.SetDetail(this.mCompanyFoundationController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));

           this.SetNext(!this.mCompanyFoundationController.IsLastItem());
           this.SetPrevious(!this.mCompanyFoundationController.IsFirstItem());
           this.SetLast(!this.mCompanyFoundationController.IsLastItem());
           this.SetFirst(!this.mCompanyFoundationController.IsFirstItem());

           this.SetSave(this.mCompanyFoundationController.IsSaveable());
           this.SetNew(this.mCompanyFoundationController.IsCreateable());
           this.SetDelete(this.mCompanyFoundationController.IsDeleteable());
           if (VCompanyFoundationListFrame1.HasState()) 
           {
                this.VCompanyFoundationListFrame1.HistoryAction.Enabled = mCompanyFoundationController.IsHEEnabled();
                this.VCompanyFoundationListFrame1.EffectiveAction.Enabled = mCompanyFoundationController.IsHEEnabled();

                this.EmployeeCheckUpAction.Enabled = mCompanyFoundationController.IsEmployeeCheckUpActionEnabled();
           }
           this.ClientToolBar.Refresh();
        }
     }

        public override void SetActivePageIndex(int index)
        {
            this.VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        #region Windows Form Designer generated code

	    /// <summary>
	    ///  Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if(disposing)
		    {
			    if (components != null)
			    {
				    components.Dispose();
			    }
		    }
            base.Dispose(disposing);
		    return;

	    }

	    #region Windows Form Designer generated code
	    /// <summary>
	    ///  Required method for Designer support - do not modify
	    ///  the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCompanyFoundationForm));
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
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.SeparatorToolButton6 = new System.Windows.Forms.ToolStripSeparator();
            this.HistoryToolButton = new System.Windows.Forms.ToolStripButton();
            this.EffectiveToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.EmployeeCheckUpToolButton = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VCompanyFoundationListFrame1 = new VCompanyFoundation.TVCompanyFoundationListFrame();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.VCompanyFoundationDetailFrame1 = new VCompanyFoundation.TVCompanyFoundationDetailFrame();
            this.HistoryTabSheet = new System.Windows.Forms.TabPage();
            this.HVCompanyFoundationListFrame = new VCompanyFoundation.TVCompanyFoundationListFrame();
            this.EffectiveTabSheet = new System.Windows.Forms.TabPage();
            this.EVCompanyFoundationListFrame = new VCompanyFoundation.TVCompanyFoundationListFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.EmployeeCheckUpAction = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.FormVTranslator = new VarCom10.TVTranslator();
            this.ToolBarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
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
            // 
            // ClientToolBar
            // 
            this.ClientToolBar.Items.AddRange(new ToolStripItem[] {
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
            toolStripSeparator1,
            this.ReloadToolButton,
            this.SeparatorToolButton6,
            this.HistoryToolButton,
            this.EffectiveToolButton,
            this.ToolButton4,
            this.EmployeeCheckUpToolButton});
            this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = ToolStripRenderMode.Professional;
            this.ClientToolBar.Size = new System.Drawing.Size(822, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            // 
            // BackToolButton
            // 
            this.ActionList1.SetAction(this.BackToolButton, null);
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // DetailToolButton
            // 
            this.ActionList1.SetAction(this.DetailToolButton, null);
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new System.Drawing.Size(23, 23);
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
            this.FirstToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // UpToolButton
            // 
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // DownToolButton
            // 
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // LastToolButton
            // 
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(23, 23);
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
            // toolStripSeparator1
            // 
            this.ActionList1.SetAction(this.toolStripSeparator1, null);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // ReloadToolButton
            // 
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // SeparatorToolButton6
            // 
            this.ActionList1.SetAction(this.SeparatorToolButton6, null);
            this.SeparatorToolButton6.Name = "SeparatorToolButton6";
            this.SeparatorToolButton6.Size = new System.Drawing.Size(6, 26);
            // 
            // HistoryToolButton
            // 
            this.ActionList1.SetAction(this.HistoryToolButton, null);
            this.HistoryToolButton.Name = "HistoryToolButton";
            this.HistoryToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // EffectiveToolButton
            // 
            this.ActionList1.SetAction(this.EffectiveToolButton, null);
            this.EffectiveToolButton.Name = "EffectiveToolButton";
            this.EffectiveToolButton.Size = new System.Drawing.Size(23, 23);
            // 
            // ToolButton4
            // 
            this.ActionList1.SetAction(this.ToolButton4, null);
            this.ToolButton4.Name = "ToolButton4";
            this.ToolButton4.Size = new System.Drawing.Size(6, 26);
            // 
            // EmployeeCheckUpToolButton
            // 
            this.ActionList1.SetAction(this.EmployeeCheckUpToolButton, this.EmployeeCheckUpAction);
            this.EmployeeCheckUpToolButton.Image = ((System.Drawing.Image)(resources.GetObject("EmployeeCheckUpToolButton.Image")));
            this.EmployeeCheckUpToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.EmployeeCheckUpToolButton.Name = "EmployeeCheckUpToolButton";
            this.EmployeeCheckUpToolButton.Size = new System.Drawing.Size(132, 20);
            this.EmployeeCheckUpToolButton.Text = "Mitarbeiter-Pr\u00FClauf";
            this.EmployeeCheckUpToolButton.ToolTipText = "Mitarbeiter-Pr\u00FClauf";
            // 
            // VPageControlWithoutTabs1
            // 
            this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.HistoryTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.EffectiveTabSheet);
            this.VPageControlWithoutTabs1.Dock = DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(822, 517);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.VCompanyFoundationListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(814, 491);
            this.ListTabSheet.TabIndex = 0;
            // 
            // VCompanyFoundationListFrame1
            // 
            this.VCompanyFoundationListFrame1.Dock = DockStyle.Fill;
            this.VCompanyFoundationListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCompanyFoundationListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCompanyFoundationListFrame1.Name = "VCompanyFoundationListFrame1";
            this.VCompanyFoundationListFrame1.Size = new System.Drawing.Size(814, 491);
            this.VCompanyFoundationListFrame1.TabIndex = 0;
            // 
            // DetailTabSheet
            // 
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.VCompanyFoundationDetailFrame1);
            this.DetailTabSheet.ImageIndex = 2;
            this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new System.Drawing.Size(814, 491);
            this.DetailTabSheet.TabIndex = 1;
            // 
            // VCompanyFoundationDetailFrame1
            // 
            this.VCompanyFoundationDetailFrame1.Dock = DockStyle.Fill;
            this.VCompanyFoundationDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VCompanyFoundationDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VCompanyFoundationDetailFrame1.Name = "VCompanyFoundationDetailFrame1";
            this.VCompanyFoundationDetailFrame1.Size = new System.Drawing.Size(814, 491);
            this.VCompanyFoundationDetailFrame1.TabIndex = 0;
            // 
            // HistoryTabSheet
            // 
            this.ActionList1.SetAction(this.HistoryTabSheet, null);
            this.HistoryTabSheet.Controls.Add(this.HVCompanyFoundationListFrame);
            this.HistoryTabSheet.ImageIndex = 3;
            this.HistoryTabSheet.Location = new System.Drawing.Point(4, 22);
            this.HistoryTabSheet.Name = "HistoryTabSheet";
            this.HistoryTabSheet.Size = new System.Drawing.Size(814, 491);
            this.HistoryTabSheet.TabIndex = 2;
            // 
            // HVCompanyFoundationListFrame
            // 
            this.HVCompanyFoundationListFrame.Dock = DockStyle.Fill;
            this.HVCompanyFoundationListFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HVCompanyFoundationListFrame.Location = new System.Drawing.Point(0, 0);
            this.HVCompanyFoundationListFrame.Name = "HVCompanyFoundationListFrame";
            this.HVCompanyFoundationListFrame.Size = new System.Drawing.Size(814, 491);
            this.HVCompanyFoundationListFrame.TabIndex = 0;
            // 
            // EffectiveTabSheet
            // 
            this.ActionList1.SetAction(this.EffectiveTabSheet, null);
            this.EffectiveTabSheet.Controls.Add(this.EVCompanyFoundationListFrame);
            this.EffectiveTabSheet.ImageIndex = 4;
            this.EffectiveTabSheet.Location = new System.Drawing.Point(4, 22);
            this.EffectiveTabSheet.Name = "EffectiveTabSheet";
            this.EffectiveTabSheet.Size = new System.Drawing.Size(814, 491);
            this.EffectiveTabSheet.TabIndex = 3;
            // 
            // EVCompanyFoundationListFrame
            // 
            this.EVCompanyFoundationListFrame.Dock = DockStyle.Fill;
            this.EVCompanyFoundationListFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EVCompanyFoundationListFrame.Location = new System.Drawing.Point(0, 0);
            this.EVCompanyFoundationListFrame.Name = "EVCompanyFoundationListFrame";
            this.EVCompanyFoundationListFrame.Size = new System.Drawing.Size(814, 491);
            this.EVCompanyFoundationListFrame.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(360, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(360, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            this.BoStatusBar.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new System.Drawing.Point(0, 543);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(822, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.EmployeeCheckUpAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(748, 1);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // EmployeeCheckUpAction
            // 
            this.EmployeeCheckUpAction.Category = null;
            this.EmployeeCheckUpAction.Checked = false;
            this.EmployeeCheckUpAction.ID = "EmployeeCheckUpAction";
            this.EmployeeCheckUpAction.ImageIndex = 52;
            this.EmployeeCheckUpAction.ShortcutKeys = Keys.None;
            this.EmployeeCheckUpAction.Text = "Mitarbeiter-Pr\u00FClauf";
            this.EmployeeCheckUpAction.ToolTipText = "Mitarbeiter-Pr\u00FClauf";
            this.EmployeeCheckUpAction.Execute += new System.EventHandler(this.EmployeeCheckUpActionExecute);
            // 
            // FormVTranslator
            // 
            this.FormVTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormVTranslator.BackgroundImage")));
            this.FormVTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.FormVTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.FormVTranslator.DifferentParent = null;
            this.FormVTranslator.Location = new System.Drawing.Point(10, 10);
            this.FormVTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.Module = "PYCompanyFoundation";
            this.FormVTranslator.Name = "FormVTranslator";
            this.FormVTranslator.ParentControl = this;
            this.FormVTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormVTranslator.TabIndex = 4;
            // 
            // ToolBarTranslator
            // 
            this.ToolBarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBarTranslator.BackgroundImage")));
            this.ToolBarTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.ToolBarTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.ToolBarTranslator.DifferentParent = "ToolBar";
            this.ToolBarTranslator.Location = new System.Drawing.Point(704, 48);
            this.ToolBarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.Module = "base";
            this.ToolBarTranslator.Name = "ToolBarTranslator";
            this.ToolBarTranslator.ParentControl = this.ClientToolBar;
            this.ToolBarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.TabIndex = 5;
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Personnel";
            this.VHelpInfo1.HelpPage = "CompanyFoundation";
            this.VHelpInfo1.Location = new System.Drawing.Point(16, 48);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // TVCompanyFoundationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(822, 567);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormVTranslator);
            this.Controls.Add(this.ToolBarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VCompanyFoundationForm";
            this.Location = new System.Drawing.Point(200, 102);
            this.MinimumSize = new System.Drawing.Size(830, 500);
            this.Name = "TVCompanyFoundationForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "Firmen - Grundlagen";
            this.Load += new System.EventHandler(this.TVCompanyFoundationForm_Load);
            this.FormClosed += new FormClosedEventHandler(FormDestroy);
            this.FormClosing += new FormClosingEventHandler(FormCloseQuery);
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
        #endregion

	    private void FormDestroy(object Sender, FormClosedEventArgs e)
	    {
		    IDisposable Destroy = this.mCompanyFoundationController;
            this.mCompanyFoundationController = null;
            IDisposable tempIDisposable;

            if (null != (tempIDisposable = this.mCompanyFoundationListState))
                tempIDisposable.Dispose();

            if (null != (tempIDisposable = this.mNoteListState))
                tempIDisposable.Dispose();
          
            if (null != (tempIDisposable = this.mCompanyFoundationContactListState))
                tempIDisposable.Dispose();
          
            if (null != (tempIDisposable = this.mCompanyFoundationAttributiveCompanyListState))
                tempIDisposable.Dispose();
            
            if (null != (tempIDisposable = this.mCompanyFoundationHistoryListState))
                tempIDisposable.Dispose();

            if (null != (tempIDisposable = this.mCompanyFoundationEffectiveListState))
                tempIDisposable.Dispose();
           
            if (null != (tempIDisposable = this.mCompanyFoundationDetailState))
                tempIDisposable.Dispose();

            if (null != (tempIDisposable = this.mCompanyFoundationHistoryDetailState))
                tempIDisposable.Dispose();
            
            if (null != (tempIDisposable = this.mCompanyFoundationEffectiveDetailState))
                tempIDisposable.Dispose();

            if (null != (tempIDisposable = Destroy))
                tempIDisposable.Dispose();
        }

	    private void FormCloseQuery(object Sender, FormClosingEventArgs e)
	    {

		    e.Cancel = !this.mCompanyFoundationController.OnClose();

	    }
	    #endregion
        private void EmployeeCheckUpActionExecute(object Sender, EventArgs e)
        {
            if(mCompanyFoundationListState.IsCurrentState())
            {
                mCompanyFoundationListState.EmployeeCheckUp();
            }
         }

        private void TVCompanyFoundationForm_Load(object sender, EventArgs e)
        {
            VarCom10.TTntActionList mdiActionList = null;
            Burkovsky.Controls.TTntAction mdiSaveAction = VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
            if (mdiSaveAction != null) mdiActionList = (VarCom10.TTntActionList)mdiSaveAction.ActionList;
            this.MdiParent = Application.OpenForms[0];
            this.Icon = Application.OpenForms[0].Icon;
            mdiActionList.SetAction(this.SaveButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
            mdiActionList.SetAction(this.BackToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
            mdiActionList.SetAction(this.DetailToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
            mdiActionList.SetAction(this.NewButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
            mdiActionList.SetAction(this.DeleteButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
            mdiActionList.SetAction(this.PrintButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
            mdiActionList.SetAction(this.FirstToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
            mdiActionList.SetAction(this.UpToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
            mdiActionList.SetAction(this.DownToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
            mdiActionList.SetAction(this.LastToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
            mdiActionList.SetAction(this.ReloadToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }
    }

    
}
