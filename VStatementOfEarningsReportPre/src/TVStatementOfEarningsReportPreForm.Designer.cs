namespace VStatementOfEarningsReportPre
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Burkovsky.Controls;
    using VarCom10;

    public class TVStatementOfEarningsReportPreForm : TVDocument
    {
	    public StatementOfEarningsReportPreListState mStatementOfEarningsReportPreListState;

	    public StatementOfEarningsReportPreDetailState mStatementOfEarningsReportPreDetailState;

	    private StatementOfEarningsReportPreController mStatementOfEarningsReportPreController;

	    private bool haveSelfServeLicense;

	    public TVStatementOfEarningsReportPreForm()
	    {
		    var success = false;
		    try
		    {
			    this.InitializeComponent();
			    success = true;
		    }
		    finally
		    {
			    if (!success)
			    {
				    base.Dispose(true);
			    }
		    }
	    }
	    public Burkovsky.Controls.TTntAction MaSelfServiceAction;
	    public ToolStripButton MaSelfServiceToolButton;
	    public Burkovsky.Controls.TTntAction MoveSOEAction;

	    public override void Initialize()
	    {
		    //:INITBASEFRM
		    this.mStatementOfEarningsReportPreController = new StatementOfEarningsReportPreController(this);
		    //:INITSTATE
		    this.mStatementOfEarningsReportPreListState = new StatementOfEarningsReportPreListState(
			    this.VStatementOfEarningsReportPreListFrame1,
			    this.mStatementOfEarningsReportPreController);
		    this.mStatementOfEarningsReportPreDetailState = new StatementOfEarningsReportPreDetailState(
			    this.VStatementOfEarningsReportPreDetailFrame1,
			    this.mStatementOfEarningsReportPreController,
			    this.mStatementOfEarningsReportPreListState);
		    this.mPReportFilterListState = new PComponents.PReportFilterListState(
			    this.VStatementOfEarningsReportPreDetailFrame1.PReportFilterPanel1,
			    this.mStatementOfEarningsReportPreController,
			    this.mPReportFilterListState);
		    this.mStatementOfEarningsReportPreDetailState.SetPReportFilterListState(
			    this.mPReportFilterListState);

		    //:ADDSTATE
		    this.mStatementOfEarningsReportPreController.AddState(this.mStatementOfEarningsReportPreListState);
		    this.mStatementOfEarningsReportPreController.AddState(this.mStatementOfEarningsReportPreDetailState);
		    this.mStatementOfEarningsReportPreController.AddState(this.mPReportFilterListState);

		    //:SETRELATION
		    this.mStatementOfEarningsReportPreDetailState.SetNavigator(this.mStatementOfEarningsReportPreListState);

		    //:ADDRELATION
		    this.mStatementOfEarningsReportPreListState.AddState(StateNavigation.NEXT_STATE, this.mStatementOfEarningsReportPreDetailState);
		    this.mStatementOfEarningsReportPreDetailState.AddState(
			    StateNavigation.PREVIOUS_STATE,
			    this.mStatementOfEarningsReportPreListState);

		    //:SETPAGE
		    this.mStatementOfEarningsReportPreListState.SetPageIndex(0);
		    this.mStatementOfEarningsReportPreDetailState.SetPageIndex(1);

		    //SETCOMPANYCOMBOXBOX
		    this.mStatementOfEarningsReportPreController.InitCompanyComboBox(this.FirmaComboBox);

		    //SETCURRENTSTATE
		    this.mStatementOfEarningsReportPreController.SetState(this.mStatementOfEarningsReportPreListState);

		    var license = new BaseWrapper.VString("SelfService");
		    try
		    {
			    this.haveSelfServeLicense = BaseWrapper.VLicenseManagerFactory.GetLicenseManager().CheckLicense(license);
		    }
		    finally
		    {
			    license.Dispose();
		    }

		    this.mCCompanyFoundationNewStringList = new PersonnelStringLists.CCompanyFoundationNewStringList(
			    PersonnelWrapper.ThreeStatusEnum.Zero,
			    PersonnelWrapper.ThreeStatusEnum.Zero,
			    true);
		    this.CompanyTypeVComboBox.SelectedIndex = 0;
		    this.PCompanyVComboBox.Items.Clear();
		    this.PCompanyVComboBox.SelectedIndex = -1;
		    this.PCompanyVComboBox.Enabled = false;
	    }

	    public override void UpdateVActions()
	    {
		    if (this.mStatementOfEarningsReportPreController != null)
		    {
			    this.FirmaComboBox.Visible = this.mStatementOfEarningsReportPreController.IsCompanySelectionEnabled();
			    this.FirmaComboBox.Enabled = this.mStatementOfEarningsReportPreController.IsCompanySelectable();

			    if (this.mStatementOfEarningsReportPreListState.IsCurrentState())
			    {
				    this.FirmaComboBox.Enabled = this.CompanyTypeVComboBox.Text.Length == 0;
				    this.CompanyTypeVComboBox.Enabled = true;
				    this.PCompanyVComboBox.Enabled = this.CompanyTypeVComboBox.Text.Length > 0;
			    }
			    else
			    {
				    this.FirmaComboBox.Enabled = false;
				    this.CompanyTypeVComboBox.Enabled = false;
				    this.PCompanyVComboBox.Enabled = false;
			    }

			    //:RELOAD
			    this.SetReload(this.mStatementOfEarningsReportPreController.IsReloadable());

			    //:BACKDETAIL
			    this.SetBack(this.mStatementOfEarningsReportPreController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
			    this.SetDetail(this.mStatementOfEarningsReportPreController.IsStateEnabled(StateNavigation.NEXT_STATE));

			    //:NEXTPOS
			    this.SetNext(!this.mStatementOfEarningsReportPreController.IsLastItem());
			    this.SetPrevious(!this.mStatementOfEarningsReportPreController.IsFirstItem());
			    this.SetLast(!this.mStatementOfEarningsReportPreController.IsLastItem());
			    this.SetFirst(!this.mStatementOfEarningsReportPreController.IsFirstItem());

			    //:MANIPULATION
			    this.SetSave(this.mStatementOfEarningsReportPreController.IsSaveable());
			    this.SetNew(this.mStatementOfEarningsReportPreController.IsCreateable());

			    if (this.mStatementOfEarningsReportPreDetailState.IsCurrentState()
			        && this.VStatementOfEarningsReportPreDetailFrame1.PageControl1.ActivePageIndex == 1)
			    {
				    this.SetDelete(false);
			    }
			    else
			    {
				    this.SetDelete(this.mStatementOfEarningsReportPreController.IsDeleteable());
			    }

			    //:PRINT
			    if (this.mStatementOfEarningsReportPreDetailState.IsCurrentState()
			        && this.mStatementOfEarningsReportPreListState.IsSaved())
			    {
				    //:ARCHIV
				    this.SetPrint(this.mStatementOfEarningsReportPreController.IsPrintable());

				    this.ArchivAction.Enabled = this.mStatementOfEarningsReportPreController.IsArchivLicense()
				                                && this.mStatementOfEarningsReportPreController.IsPrintable();

				    //:RECHERCHE
				    this.ActionCallArchive.Enabled = this.mStatementOfEarningsReportPreController.IsRechercheLicense()
				                                     && this.mStatementOfEarningsReportPreDetailState.IsArchiveEnabled();

				    this.EMailAction.Enabled = this.haveSelfServeLicense
				                               && this.mStatementOfEarningsReportPreController.IsPrintable();
				    this.MaSelfServiceAction.Enabled = this.haveSelfServeLicense
				                                       && this.mStatementOfEarningsReportPreController.IsPrintable();
			    }
			    else
			    {
				    this.SetPrint(false);
				    this.ArchivAction.Enabled = false;
				    this.ActionCallArchive.Enabled = false;
				    this.EMailAction.Enabled = false;
				    this.MaSelfServiceAction.Enabled = false;
			    }

			    this.ClientToolBar.Refresh();
		    }
	    }

	    public override void SetActivePageIndex(int index)
	    {
		    this.VPageControlWithoutTabs1.ActivePageIndex = index;
	    }

	    public override VDocumentController GetDocumentController()
	    {
		    return this.mStatementOfEarningsReportPreController;
	    }
	    private IContainer components;
	    public TVToolBar ClientToolBar;
	    public ToolStripButton BackToolButton;
	    public ToolStripButton DetailToolButton;
	    public ToolStripSeparator toolStripSeparator2;
	    public ToolStripSplitButton NewButton;
	    public ToolStripButton SaveButton;
	    public ToolStripButton DeleteButton;
	    public ToolStripSeparator ToolButton7;
	    public ToolStripSplitButton PrintButton;
	    public ToolStripButton ArchivToolButton;
	    public ToolStripButton PEMailTntToolButton;
	    public ToolStripSeparator ToolButton8;
	    public ToolStripButton FirstToolButton;
	    public ToolStripButton UpToolButton;
	    public ToolStripButton DownToolButton;
	    public ToolStripButton LastToolButton;
	    public ToolStripSeparator ToolButton3;
	    public ToolStripButton ProtokollButton;
	    public TVCompanyComboBox FirmaComboBox;
	    public ToolStripSeparator ToolButton1;
	    public ToolStripButton ReloadToolButton;
	    public ToolStripSeparator TntToolButton1;
	    public ToolStripButton TntToolButtonCallArchive;
	    private ToolStripSeparator toolStripSeparator1;
	    public ToolStripButton MoveToolButton;
	    public TVPageControlWithoutTabs VPageControlWithoutTabs1;
	    public TabPage ListTabSheet;
	    public TVStatementOfEarningsReportPreListFrame VStatementOfEarningsReportPreListFrame1;
	    public TabPage DetailTabSheet;
	    public TVStatementOfEarningsReportPreDetailFrame VStatementOfEarningsReportPreDetailFrame1;
	    public StatusStrip BoStatusBar;
	    public ToolStripStatusLabel toolStripStatusLabel1;
	    public ToolStripStatusLabel toolStripStatusLabel2;
	    public ToolStripStatusLabel toolStripStatusLabel3;
	    public TTntActionList ActionList1;
	    public Burkovsky.Controls.TTntAction ArchivAction;
	    public Burkovsky.Controls.TTntAction ActionCallArchive;
	    public Burkovsky.Controls.TTntAction EMailAction;
	    public TVTranslator FormVTranslator;
	    public TVTranslator ToolBarTranslator;
	    public TVHelpInfo VHelpInfo1;
	    private SharedImageList1 sharedImageList11;
	    protected internal ImageList BaseImageListSmall;
	    private TVPanel tvPanel1;
	    public TVComboBox PCompanyVComboBox;
	    public TVComboBox CompanyTypeVComboBox;
	    public TVLabel CompanyVLabel;
	    public PComponents.PReportFilterListState mPReportFilterListState;

	    private PersonnelStringLists.CCompanyFoundationNewStringList mCCompanyFoundationNewStringList;

	    private void DisposeComponents()
	    {
		    if (this.components != null)
		    {
			    this.components.Dispose();
		    }
	    }

	    private void InitializeComponent()
	    {
		    ToolStripItem[] toolStripItemArray = null;
		    ComponentResourceManager componentResourceManager =
			    new ComponentResourceManager(typeof(TVStatementOfEarningsReportPreForm));
		    this.components = new Container();
		    this.ClientToolBar = new TVToolBar();
		    this.BackToolButton = new ToolStripButton();
		    this.DetailToolButton = new ToolStripButton();
		    this.toolStripSeparator2 = new ToolStripSeparator();
		    this.NewButton = new ToolStripSplitButton();
		    this.SaveButton = new ToolStripButton();
		    this.DeleteButton = new ToolStripButton();
		    this.ToolButton7 = new ToolStripSeparator();
		    this.PrintButton = new ToolStripSplitButton();
		    this.ArchivToolButton = new ToolStripButton();
		    this.MaSelfServiceToolButton = new ToolStripButton();
		    this.PEMailTntToolButton = new ToolStripButton();
		    this.ToolButton8 = new ToolStripSeparator();
		    this.FirstToolButton = new ToolStripButton();
		    this.UpToolButton = new ToolStripButton();
		    this.DownToolButton = new ToolStripButton();
		    this.LastToolButton = new ToolStripButton();
		    this.ToolButton3 = new ToolStripSeparator();
		    this.ProtokollButton = new ToolStripButton();
		    this.FirmaComboBox = new TVCompanyComboBox();
		    this.ToolButton1 = new ToolStripSeparator();
		    this.ReloadToolButton = new ToolStripButton();
		    this.TntToolButton1 = new ToolStripSeparator();
		    this.TntToolButtonCallArchive = new ToolStripButton();
		    this.toolStripSeparator1 = new ToolStripSeparator();
		    this.MoveToolButton = new ToolStripButton();
		    this.VPageControlWithoutTabs1 = new TVPageControlWithoutTabs();
		    this.DetailTabSheet = new TabPage();
		    this.VStatementOfEarningsReportPreDetailFrame1 = new TVStatementOfEarningsReportPreDetailFrame();
		    this.ListTabSheet = new TabPage();
		    this.VStatementOfEarningsReportPreListFrame1 = new TVStatementOfEarningsReportPreListFrame();
		    this.toolStripStatusLabel1 = new ToolStripStatusLabel();
		    this.toolStripStatusLabel2 = new ToolStripStatusLabel();
		    this.toolStripStatusLabel3 = new ToolStripStatusLabel();
		    this.BoStatusBar = new StatusStrip();
		    this.ActionList1 = new TTntActionList(this.components);
		    this.ArchivAction = new Burkovsky.Controls.TTntAction();
		    this.MaSelfServiceAction = new Burkovsky.Controls.TTntAction();
		    this.EMailAction = new Burkovsky.Controls.TTntAction();
		    this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
		    this.MoveSOEAction = new Burkovsky.Controls.TTntAction();
		    this.sharedImageList11 = new SharedImageList1(this.components);
		    this.BaseImageListSmall =
			    this.sharedImageList11.NewImageList(
				    this.components,
				    this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
		    this.tvPanel1 = new TVPanel();
		    this.PCompanyVComboBox = new TVComboBox();
		    this.CompanyTypeVComboBox = new TVComboBox();
		    this.CompanyVLabel = new TVLabel();
		    this.FormVTranslator = new TVTranslator();
		    this.ToolBarTranslator = new TVTranslator();
		    this.VHelpInfo1 = new TVHelpInfo(this.components);
		    this.ClientToolBar.SuspendLayout();
		    this.VPageControlWithoutTabs1.SuspendLayout();
		    this.DetailTabSheet.SuspendLayout();
		    this.ListTabSheet.SuspendLayout();
		    this.BoStatusBar.SuspendLayout();
		    ((ISupportInitialize)this.ActionList1).BeginInit();
		    this.tvPanel1.SuspendLayout();
		    ((ISupportInitialize)this.FormVTranslator).BeginInit();
		    ((ISupportInitialize)this.ToolBarTranslator).BeginInit();
		    this.SuspendLayout();

		    // 
		    // ClientToolBar
		    // 
		    toolStripItemArray = new ToolStripItem[]
			                         {
				                         this.BackToolButton,
				                         this.DetailToolButton,
				                         this.toolStripSeparator2,
				                         this.NewButton,
				                         this.SaveButton,
				                         this.DeleteButton,
				                         this.ToolButton7,
				                         this.PrintButton,
				                         this.ArchivToolButton,
				                         this.MaSelfServiceToolButton,
				                         this.PEMailTntToolButton,
				                         this.ToolButton8,
				                         this.FirstToolButton,
				                         this.UpToolButton,
				                         this.DownToolButton,
				                         this.LastToolButton,
				                         this.ToolButton3,
				                         this.ProtokollButton,
				                         this.FirmaComboBox,
				                         this.ToolButton1,
				                         this.ReloadToolButton,
				                         this.TntToolButton1,
				                         this.TntToolButtonCallArchive,
				                         this.toolStripSeparator1,
				                         this.MoveToolButton
			                         };
		    ((ToolStrip)this.ClientToolBar).Items.AddRange(toolStripItemArray);
		    this.ClientToolBar.LicensedButtons =
			    ((System.Collections.Generic.List<string>)(componentResourceManager.GetObject("ClientToolBar.LicensedButtons")));
		    this.ClientToolBar.Location = new Point(0, 0);
		    this.ClientToolBar.Name = "ClientToolBar";
		    ((ToolStrip)this.ClientToolBar).RenderMode = ToolStripRenderMode.Professional;
		    this.ClientToolBar.Size = new Size(414, 26);
		    this.ClientToolBar.TabIndex = 0;
		    this.ClientToolBar.Text = "ClientToolBar";

		    // 
		    // BackToolButton
		    // 
		    this.ActionList1.SetAction(this.BackToolButton, null);
		    this.BackToolButton.Name = "BackToolButton";
		    this.BackToolButton.Size = new Size(36, 23);
		    this.BackToolButton.Text = "Back";

		    //
		    // DetailToolButton
		    //
		    this.ActionList1.SetAction(this.DetailToolButton, null);
		    this.DetailToolButton.Name = "DetailToolButton";
		    this.DetailToolButton.Size = new Size(41, 23);
		    this.DetailToolButton.Text = "Detail";

		    //
		    // toolStripSeparator2
		    //
		    this.ActionList1.SetAction(this.toolStripSeparator2, null);
		    this.toolStripSeparator2.Name = "toolStripSeparator2";
		    this.toolStripSeparator2.Size = new Size(6, 26);

		    //
		    // NewButton
		    //
		    this.ActionList1.SetAction(this.NewButton, null);
		    this.NewButton.Name = "NewButton";
		    this.NewButton.Size = new Size(83, 23);
		    this.NewButton.Text = "NewButton";

		    //
		    // SaveButton
		    //
		    this.ActionList1.SetAction(this.SaveButton, null);
		    this.SaveButton.Name = "SaveButton";
		    this.SaveButton.Size = new Size(71, 23);
		    this.SaveButton.Text = "SaveButton";

		    //
		    // DeleteButton
		    //
		    this.ActionList1.SetAction(this.DeleteButton, null);
		    this.DeleteButton.Name = "DeleteButton";
		    this.DeleteButton.Size = new Size(80, 23);
		    this.DeleteButton.Text = "DeleteButton";

		    //
		    // ToolButton7
		    //
		    this.ActionList1.SetAction(this.ToolButton7, null);
		    this.ToolButton7.Name = "ToolButton7";
		    this.ToolButton7.Size = new Size(6, 26);

		    //
		    // PrintButton
		    //
		    this.ActionList1.SetAction(this.PrintButton, null);
		    this.PrintButton.Name = "PrintButton";
		    this.PrintButton.Size = new Size(84, 19);
		    this.PrintButton.Text = "PrintButton";

		    //
		    // ArchivToolButton
		    //
		    this.ActionList1.SetAction(this.ArchivToolButton, this.ArchivAction);
		    this.ArchivToolButton.Image = ((Image)(componentResourceManager.GetObject("ArchivToolButton.Image")));
		    this.ArchivToolButton.ImageTransparentColor = Color.White;
		    this.ArchivToolButton.Name = "ArchivToolButton";
		    this.ArchivToolButton.Size = new Size(96, 20);
		    this.ArchivToolButton.Text = "ArchivAction";
		    this.ArchivToolButton.ToolTipText = "Archiv";

		    //
		    // MaSelfServiceToolButton
		    //
		    this.ActionList1.SetAction(this.MaSelfServiceToolButton, this.MaSelfServiceAction);
		    this.MaSelfServiceToolButton.Image = ((Image)(componentResourceManager.GetObject("MaSelfServiceToolButton.Image")));
		    this.MaSelfServiceToolButton.ImageTransparentColor = Color.White;
		    this.MaSelfServiceToolButton.Name = "MaSelfServiceToolButton";
		    this.MaSelfServiceToolButton.Size = new Size(156, 20);
		    this.MaSelfServiceToolButton.Text = "Übergabe an Self Service";
		    this.MaSelfServiceToolButton.ToolTipText = "Übergabe an Self Service";

		    //
		    // PEMailTntToolButton
		    //
		    this.ActionList1.SetAction(this.PEMailTntToolButton, this.EMailAction);
		    this.PEMailTntToolButton.Image = ((Image)(componentResourceManager.GetObject("PEMailTntToolButton.Image")));
		    this.PEMailTntToolButton.ImageTransparentColor = Color.White;
		    this.PEMailTntToolButton.Name = "PEMailTntToolButton";
		    this.PEMailTntToolButton.Size = new Size(91, 20);
		    this.PEMailTntToolButton.Text = "EMailAction";
		    this.PEMailTntToolButton.ToolTipText = "E-Mail";

		    //
		    // ToolButton8
		    //
		    this.ActionList1.SetAction(this.ToolButton8, null);
		    this.ToolButton8.Name = "ToolButton8";
		    this.ToolButton8.Size = new Size(6, 26);

		    //
		    // FirstToolButton
		    //
		    this.ActionList1.SetAction(this.FirstToolButton, null);
		    this.FirstToolButton.Name = "FirstToolButton";
		    this.FirstToolButton.Size = new Size(33, 19);
		    this.FirstToolButton.Text = "First";

		    //
		    // UpToolButton
		    //
		    this.ActionList1.SetAction(this.UpToolButton, null);
		    this.UpToolButton.Name = "UpToolButton";
		    this.UpToolButton.Size = new Size(26, 19);
		    this.UpToolButton.Text = "Up";

		    //
		    // DownToolButton
		    //
		    this.ActionList1.SetAction(this.DownToolButton, null);

		    this.DownToolButton.Name = "DownToolButton";
		    this.DownToolButton.Size = new Size(42, 19);
		    this.DownToolButton.Text = "Down";

		    //
		    // LastToolButton
		    //
		    this.ActionList1.SetAction(this.LastToolButton, null);
		    this.LastToolButton.Name = "LastToolButton";
		    this.LastToolButton.Size = new Size(67, 19);
		    this.LastToolButton.Text = "LastAction";

		    //
		    // ToolButton3
		    //
		    this.ActionList1.SetAction(this.ToolButton3, null);
		    this.ToolButton3.Name = "ToolButton3";
		    this.ToolButton3.Size = new Size(6, 26);
		    this.ToolButton3.Visible = false;

		    //
		    // ProtokollButton
		    //
		    this.ActionList1.SetAction(this.ProtokollButton, null);
		    this.ProtokollButton.Name = "ProtokollButton";
		    this.ProtokollButton.Size = new Size(59, 19);
		    this.ProtokollButton.Text = "Protokoll";
		    this.ProtokollButton.Visible = false;

		    //
		    // FirmaComboBox
		    //
		    this.ActionList1.SetAction(this.FirmaComboBox, null);
		    this.FirmaComboBox.Name = "FirmaComboBox";
		    this.FirmaComboBox.Size = new Size(192, 23);

		    //
		    // ToolButton1
		    //
		    this.ActionList1.SetAction(this.ToolButton1, null);
		    this.ToolButton1.Name = "ToolButton1";
		    this.ToolButton1.Size = new Size(6, 26);

		    //
		    // ReloadToolButton
		    //
		    this.ActionList1.SetAction(this.ReloadToolButton, null);
		    this.ReloadToolButton.Name = "ReloadToolButton";
		    this.ReloadToolButton.Size = new Size(82, 19);
		    this.ReloadToolButton.Text = "ReloadAction";

		    //
		    // TntToolButton1
		    //
		    this.ActionList1.SetAction(this.TntToolButton1, null);
		    this.TntToolButton1.Name = "TntToolButton1";
		    this.TntToolButton1.Size = new Size(6, 26);

		    //
		    // TntToolButtonCallArchive
		    //
		    this.ActionList1.SetAction(this.TntToolButtonCallArchive, this.ActionCallArchive);
		    this.TntToolButtonCallArchive.Image =
			    ((Image)(componentResourceManager.GetObject("TntToolButtonCallArchive.Image")));
		    this.TntToolButtonCallArchive.ImageTransparentColor = Color.White;
		    this.TntToolButtonCallArchive.Name = "TntToolButtonCallArchive";
		    this.TntToolButtonCallArchive.Size = new Size(173, 20);
		    this.TntToolButtonCallArchive.Text = "Archivierten Beleg anzeigen";
		    this.TntToolButtonCallArchive.ToolTipText = "Archivierte Belege anzeigen";

		    //
		    // toolStripSeparator1
		    //
		    this.ActionList1.SetAction(this.toolStripSeparator1, null);
		    this.toolStripSeparator1.Name = "toolStripSeparator1";
		    this.toolStripSeparator1.Size = new Size(6, 6);

		    //
		    // MoveToolButton
		    //
		    this.ActionList1.SetAction(this.MoveToolButton, this.MoveSOEAction);
		    this.MoveToolButton.Image = ((Image)(componentResourceManager.GetObject("MoveToolButton.Image")));
		    this.MoveToolButton.ImageTransparentColor = Color.White;
		    this.MoveToolButton.Name = "MoveToolButton";
		    this.MoveToolButton.Size = new Size(205, 20);
		    this.MoveToolButton.Text = "Reorganisation Self Service Archiv";
		    this.MoveToolButton.ToolTipText = "Reorganisation Self Service Archiv";

		    //
		    // VPageControlWithoutTabs1
		    //
		    this.VPageControlWithoutTabs1.ActivePage = this.DetailTabSheet;
		    this.VPageControlWithoutTabs1.ActivePageIndex = 1;
		    this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
		    this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
		    this.VPageControlWithoutTabs1.Dock = DockStyle.Fill;
		    this.VPageControlWithoutTabs1.Location = new Point(0, 67);
		    this.VPageControlWithoutTabs1.Multiline = true;
		    this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
		    this.VPageControlWithoutTabs1.SelectedIndex = 0;
		    this.VPageControlWithoutTabs1.Size = new Size(414, 243);
		    this.VPageControlWithoutTabs1.TabIndex = 1;
		    this.VPageControlWithoutTabs1.TabStop = false;

		    //
		    // DetailTabSheet
		    //
		    this.ActionList1.SetAction(this.DetailTabSheet, null);
		    this.DetailTabSheet.Controls.Add(this.VStatementOfEarningsReportPreDetailFrame1);
		    this.DetailTabSheet.ImageIndex = 1;
		    this.DetailTabSheet.Location = new Point(4, 22);
		    this.DetailTabSheet.Name = "DetailTabSheet";
		    this.DetailTabSheet.Size = new Size(406, 217);
		    this.DetailTabSheet.TabIndex = 1;

		    // 
		    // VStatementOfEarningsReportPreDetailFrame1
		    // 
		    this.VStatementOfEarningsReportPreDetailFrame1.Dock = DockStyle.Fill;
		    this.VStatementOfEarningsReportPreDetailFrame1.Font = new Font(
			    "Tahoma",
			    8.25F,
			    FontStyle.Regular,
			    GraphicsUnit.Point,
			    ((byte)(0)));
		    this.VStatementOfEarningsReportPreDetailFrame1.Location = new Point(0, 0);
		    this.VStatementOfEarningsReportPreDetailFrame1.Name = "VStatementOfEarningsReportPreDetailFrame1";
		    this.VStatementOfEarningsReportPreDetailFrame1.Size = new Size(406, 217);
		    this.VStatementOfEarningsReportPreDetailFrame1.TabIndex = 0;

		    //
		    // ListTabSheet
		    //
		    this.ActionList1.SetAction(this.ListTabSheet, null);
		    this.ListTabSheet.Controls.Add(this.VStatementOfEarningsReportPreListFrame1);
		    this.ListTabSheet.ImageIndex = 1;
		    this.ListTabSheet.Location = new Point(4, 22);
		    this.ListTabSheet.Name = "ListTabSheet";
		    this.ListTabSheet.Size = new Size(406, 217);
		    this.ListTabSheet.TabIndex = 0;

		    // 
		    // VStatementOfEarningsReportPreListFrame1
		    // 
		    this.VStatementOfEarningsReportPreListFrame1.Dock = DockStyle.Fill;
		    this.VStatementOfEarningsReportPreListFrame1.Font =
			    new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		    this.VStatementOfEarningsReportPreListFrame1.Location = new Point(0, 0);
		    this.VStatementOfEarningsReportPreListFrame1.Name = "VStatementOfEarningsReportPreListFrame1";
		    this.VStatementOfEarningsReportPreListFrame1.Size = new Size(406, 217);
		    this.VStatementOfEarningsReportPreListFrame1.TabIndex = 0;

		    //
		    // toolStripStatusLabel1
		    //
		    this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
		    this.toolStripStatusLabel1.BorderSides =
			    ((ToolStripStatusLabelBorderSides)
				    ((((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top)
				       | ToolStripStatusLabelBorderSides.Right) | ToolStripStatusLabelBorderSides.Bottom)));
		    this.toolStripStatusLabel1.BorderStyle = Border3DStyle.Sunken;
		    this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
		    this.toolStripStatusLabel1.Size = new Size(87, 19);
		    this.toolStripStatusLabel1.Text = "'Last changed'";

		    //
		    // toolStripStatusLabel2
		    //
		    this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
		    this.toolStripStatusLabel2.BorderSides =
			    ((ToolStripStatusLabelBorderSides)
				    ((((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top)
				       | ToolStripStatusLabelBorderSides.Right) | ToolStripStatusLabelBorderSides.Bottom)));
		    this.toolStripStatusLabel2.BorderStyle = Border3DStyle.Sunken;
		    this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
		    this.toolStripStatusLabel2.Size = new Size(156, 19);
		    this.toolStripStatusLabel2.Spring = true;

		    //
		    // toolStripStatusLabel3
		    //
		    this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
		    this.toolStripStatusLabel3.BorderSides =
			    ((ToolStripStatusLabelBorderSides)
				    ((((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top)
				       | ToolStripStatusLabelBorderSides.Right) | ToolStripStatusLabelBorderSides.Bottom)));
		    this.toolStripStatusLabel3.BorderStyle = Border3DStyle.Sunken;
		    this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
		    this.toolStripStatusLabel3.Size = new Size(156, 19);
		    this.toolStripStatusLabel3.Spring = true;
		    toolStripItemArray = new ToolStripItem[]
			                         { this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3 };
		    this.BoStatusBar.Items.AddRange(toolStripItemArray);
		    this.BoStatusBar.Location = new Point(0, 310);
		    this.BoStatusBar.Name = "BoStatusBar";
		    this.BoStatusBar.Size = new Size(414, 24);
		    this.BoStatusBar.TabIndex = 2;
		    this.BoStatusBar.Tag = "950";

		    // 
		    // ActionList1
		    // 
		    this.ActionList1.ActionImages = this.BaseImageListSmall;
		    this.ActionList1.Actions.Add(this.ArchivAction);
		    this.ActionList1.Actions.Add(this.EMailAction);
		    this.ActionList1.Actions.Add(this.ActionCallArchive);
		    this.ActionList1.Actions.Add(this.MaSelfServiceAction);
		    this.ActionList1.Actions.Add(this.MoveSOEAction);
		    this.ActionList1.BackgroundImage = ((Image)(componentResourceManager.GetObject("ActionList1.BackgroundImage")));
		    this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
		    this.ActionList1.Location = new Point(644, 4);
		    this.ActionList1.MaximumSize = new Size(26, 26);
		    this.ActionList1.MinimumSize = new Size(26, 26);
		    this.ActionList1.Name = "ActionList1";
		    this.ActionList1.Size = new Size(26, 26);
		    this.ActionList1.TabIndex = 3;
		    this.ActionList1.Visible = false;

		    // 
		    // ArchivAction
		    // 
		    this.ArchivAction.Category = "";
		    this.ArchivAction.Checked = false;
		    this.ArchivAction.ID = "ArchivAction";
		    this.ArchivAction.ImageIndex = 100;
		    this.ArchivAction.ShortcutKeys = Keys.None;
		    this.ArchivAction.Text = "ArchivAction";
		    this.ArchivAction.ToolTipText = "Archiv";
		    this.ArchivAction.Execute += new EventHandler(this.ArchivActionExecute);

		    // 
		    // MaSelfServiceAction
		    // 
		    this.MaSelfServiceAction.Category = "";
		    this.MaSelfServiceAction.Checked = false;
		    this.MaSelfServiceAction.ID = "MaSelfServiceAction";
		    this.MaSelfServiceAction.ImageIndex = 127;
		    this.MaSelfServiceAction.ShortcutKeys = Keys.None;
		    this.MaSelfServiceAction.Text = "Übergabe an Self Service";
		    this.MaSelfServiceAction.ToolTipText = "Übergabe an Self Service";
		    this.MaSelfServiceAction.Execute += new EventHandler(this.MaSelfServiceActionExecute);

		    // 
		    // EMailAction
		    // 
		    this.EMailAction.Category = "";
		    this.EMailAction.Checked = false;
		    this.EMailAction.ID = "EMailAction";
		    this.EMailAction.ImageIndex = 53;
		    this.EMailAction.ShortcutKeys = Keys.None;
		    this.EMailAction.Text = "EMailAction";
		    this.EMailAction.ToolTipText = "E-Mail";
		    this.EMailAction.Execute += new EventHandler(this.EMailActionExecute);

		    // 
		    // ActionCallArchive
		    // 
		    this.ActionCallArchive.Category = "";
		    this.ActionCallArchive.Checked = false;
		    this.ActionCallArchive.ID = "ActionCallArchive";
		    this.ActionCallArchive.ImageIndex = 65;
		    this.ActionCallArchive.ShortcutKeys = Keys.None;
		    this.ActionCallArchive.Text = "Archivierten Beleg anzeigen";
		    this.ActionCallArchive.ToolTipText = "Archivierte Belege anzeigen";
		    this.ActionCallArchive.Execute += new EventHandler(this.ActionCallArchiveExecute);

		    // 
		    // MoveSOEAction
		    // 
		    this.MoveSOEAction.Category = "";
		    this.MoveSOEAction.Checked = false;
		    this.MoveSOEAction.ID = "MoveSOEAction";
		    this.MoveSOEAction.ImageIndex = 99;
		    this.MoveSOEAction.ShortcutKeys = Keys.None;
		    this.MoveSOEAction.Text = "Reorganisation Self Service Archiv";
		    this.MoveSOEAction.ToolTipText = "Reorganisation Self Service Archiv";
		    this.MoveSOEAction.Execute += new EventHandler(this.MoveSOEAction_Execute);

		    // 
		    // tvPanel1
		    // 
		    this.ActionList1.SetAction(this.tvPanel1, null);
		    this.tvPanel1.Caption = null;
		    this.tvPanel1.Controls.Add(this.PCompanyVComboBox);
		    this.tvPanel1.Controls.Add(this.CompanyTypeVComboBox);
		    this.tvPanel1.Controls.Add(this.CompanyVLabel);
		    this.tvPanel1.Dock = DockStyle.Top;
		    this.tvPanel1.Location = new Point(0, 26);
		    this.tvPanel1.Name = "tvPanel1";
		    this.tvPanel1.ShouldTranslate = true;
		    this.tvPanel1.Size = new Size(414, 41);
		    this.tvPanel1.TabIndex = 8;
		    this.tvPanel1.Text = null;

		    // 
		    // PCompanyVComboBox
		    // 
		    this.PCompanyVComboBox.AdditionalColor = SystemColors.Info;
		    this.PCompanyVComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		    this.PCompanyVComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
		    this.PCompanyVComboBox.Delimiter = '\0';
		    this.PCompanyVComboBox.DropDownColumns = 1;
		    this.PCompanyVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		    this.PCompanyVComboBox.FormattingEnabled = true;
		    this.PCompanyVComboBox.ItemIndex = -1;
		    this.PCompanyVComboBox.LicenseCode = null;
		    this.PCompanyVComboBox.Location = new Point(273, 10);
		    this.PCompanyVComboBox.Name = "PCompanyVComboBox";
		    this.PCompanyVComboBox.OldIndex = 0;
		    this.PCompanyVComboBox.Required = false;
		    this.PCompanyVComboBox.RequiredColor = SystemColors.ActiveCaption;
		    this.PCompanyVComboBox.Size = new Size(193, 21);
		    this.PCompanyVComboBox.TabIndex = 16;
		    this.PCompanyVComboBox.VItems = null;
		    this.PCompanyVComboBox.SelectionChangeCommitted += new EventHandler(this.PCompanyVComboBox_SelectionChangeCommitted);

		    // 
		    // CompanyTypeVComboBox
		    // 
		    this.CompanyTypeVComboBox.AdditionalColor = SystemColors.Info;
		    this.CompanyTypeVComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		    this.CompanyTypeVComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
		    this.CompanyTypeVComboBox.Delimiter = '\0';
		    this.CompanyTypeVComboBox.DropDownColumns = 1;
		    this.CompanyTypeVComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		    this.CompanyTypeVComboBox.FormattingEnabled = true;
		    this.CompanyTypeVComboBox.ItemIndex = -1;
		    this.CompanyTypeVComboBox.Items.AddRange(
			    new object[] { "", "für Mehrfirmenverarbeitung", "für Konsolidierung" });
		    this.CompanyTypeVComboBox.LicenseCode = null;
		    this.CompanyTypeVComboBox.Location = new Point(109, 10);
		    this.CompanyTypeVComboBox.Name = "CompanyTypeVComboBox";
		    this.CompanyTypeVComboBox.OldIndex = 0;
		    this.CompanyTypeVComboBox.Required = false;
		    this.CompanyTypeVComboBox.RequiredColor = SystemColors.ActiveCaption;
		    this.CompanyTypeVComboBox.Size = new Size(160, 21);
		    this.CompanyTypeVComboBox.TabIndex = 15;
		    this.CompanyTypeVComboBox.VItems = null;
		    this.CompanyTypeVComboBox.SelectionChangeCommitted +=
			    new EventHandler(this.CompanyTypeVComboBox_SelectionChangeCommitted);

		    // 
		    // CompanyVLabel
		    // 
		    this.CompanyVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		    this.CompanyVLabel.AutoTruncate = false;
		    this.CompanyVLabel.BackColor = Color.Transparent;
		    this.CompanyVLabel.CheckBox = null;
		    this.CompanyVLabel.FocusControl = null;
		    this.CompanyVLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		    this.CompanyVLabel.Location = new Point(72, 14);
		    this.CompanyVLabel.Margin = new Padding(0);
		    this.CompanyVLabel.Name = "CompanyVLabel";
		    this.CompanyVLabel.Size = new Size(33, 13);
		    this.CompanyVLabel.TabIndex = 17;
		    this.CompanyVLabel.Text = "Firma";
		    this.CompanyVLabel.TextAlign = ContentAlignment.MiddleRight;

		    // 
		    // FormVTranslator
		    // 
		    this.FormVTranslator.BackgroundImage =
			    ((Image)(componentResourceManager.GetObject("FormVTranslator.BackgroundImage")));
		    this.FormVTranslator.BackgroundImageLayout = ImageLayout.Center;
		    this.FormVTranslator.BorderStyle = BorderStyle.FixedSingle;
		    this.FormVTranslator.DifferentParent = null;
		    this.FormVTranslator.Location = new Point(680, 128);
		    this.FormVTranslator.MaximumSize = new Size(26, 26);
		    this.FormVTranslator.MinimumSize = new Size(26, 26);
		    this.FormVTranslator.Module = "PYStatementOfEarnings";
		    this.FormVTranslator.Name = "FormVTranslator";
		    this.FormVTranslator.ParentControl = this;
		    this.FormVTranslator.Size = new Size(26, 26);
		    this.FormVTranslator.TabIndex = 4;

		    // 
		    // ToolBarTranslator
		    // 
		    this.ToolBarTranslator.BackgroundImage =
			    ((Image)(componentResourceManager.GetObject("ToolBarTranslator.BackgroundImage")));
		    this.ToolBarTranslator.BackgroundImageLayout = ImageLayout.Center;
		    this.ToolBarTranslator.BorderStyle = BorderStyle.FixedSingle;
		    this.ToolBarTranslator.DifferentParent = "ToolBar";
		    this.ToolBarTranslator.Location = new Point(648, 128);
		    this.ToolBarTranslator.MaximumSize = new Size(26, 26);
		    this.ToolBarTranslator.MinimumSize = new Size(26, 26);
		    this.ToolBarTranslator.Module = "base";
		    this.ToolBarTranslator.Name = "ToolBarTranslator";
		    this.ToolBarTranslator.ParentControl = this.ClientToolBar;
		    this.ToolBarTranslator.Size = new Size(26, 26);
		    this.ToolBarTranslator.TabIndex = 5;

		    // 
		    // VHelpInfo1
		    // 
		    this.VHelpInfo1.BackgroundImage = ((Image)(componentResourceManager.GetObject("VHelpInfo1.BackgroundImage")));
		    this.VHelpInfo1.BackgroundImageLayout = ImageLayout.Center;
		    this.VHelpInfo1.BorderStyle = BorderStyle.FixedSingle;
		    this.VHelpInfo1.HelpFile = "Personnel";
		    this.VHelpInfo1.HelpPage = "StatementOfEarnings";
		    this.VHelpInfo1.Location = new Point(616, 96);
		    this.VHelpInfo1.MaximumSize = new Size(26, 26);
		    this.VHelpInfo1.MinimumSize = new Size(26, 26);
		    this.VHelpInfo1.Name = "VHelpInfo1";
		    this.VHelpInfo1.Size = new Size(26, 26);
		    this.VHelpInfo1.TabIndex = 6;

		    // 
		    // TVStatementOfEarningsReportPreForm
		    //
		    this.ID = "VStatementOfEarningsReportPreForm";
		    this.AutoScaleDimensions = new SizeF(6F, 13F);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.BackColor = SystemColors.Control;
		    this.Controls.Add(this.VPageControlWithoutTabs1);
		    this.Controls.Add(this.tvPanel1);
		    this.Controls.Add(this.BoStatusBar);
		    this.Controls.Add(this.ActionList1);
		    this.Controls.Add(this.FormVTranslator);
		    this.Controls.Add(this.ToolBarTranslator);
		    this.Controls.Add(this.VHelpInfo1);
		    this.Controls.Add(this.ClientToolBar);
		    this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		    this.ForeColor = SystemColors.ControlText;
		    this.Location = new Point(335, 267);
		    this.Name = "TVStatementOfEarningsReportPreForm";
		    this.Tag = "1000";
		    this.Text = "Verdienstnachweis";
		    this.Load += new EventHandler(this.TVStatementOfEarningsReportPreForm_Load);
		    this.FormClosing += new FormClosingEventHandler(this.FormCloseQuery);
		    this.FormClosed += new FormClosedEventHandler(this.FormDestroy);
		    this.ClientToolBar.ResumeLayout(false);
		    this.ClientToolBar.PerformLayout();
		    this.VPageControlWithoutTabs1.ResumeLayout(false);
		    this.DetailTabSheet.ResumeLayout(false);
		    this.ListTabSheet.ResumeLayout(false);
		    this.BoStatusBar.ResumeLayout(false);
		    this.BoStatusBar.PerformLayout();
		    ((ISupportInitialize)this.ActionList1).EndInit();
		    this.tvPanel1.ResumeLayout(false);
		    this.tvPanel1.PerformLayout();
		    ((ISupportInitialize)this.FormVTranslator).EndInit();
		    ((ISupportInitialize)this.ToolBarTranslator).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();
	    }

	    //:EVTFRMDESTROY
	    private void FormDestroy(object Sender, FormClosedEventArgs e)
	    {
		    if (this.mStatementOfEarningsReportPreDetailState != null)
		    {
			    this.mStatementOfEarningsReportPreDetailState.Dispose();
		    }

		    if (this.mStatementOfEarningsReportPreListState != null)
		    {
			    this.mStatementOfEarningsReportPreListState.Dispose();
		    }

		    if (this.mPReportFilterListState != null)
		    {
			    this.mPReportFilterListState.Dispose();
		    }

		    if (this.mStatementOfEarningsReportPreController != null)
		    {
			    this.mStatementOfEarningsReportPreController.Dispose();
		    }

		    this.mStatementOfEarningsReportPreController = null;
	    }

	    //:EVTFORMCLOSEQUERY
	    private void FormCloseQuery(object Sender, FormClosingEventArgs e)
	    {
		    e.Cancel = !this.mStatementOfEarningsReportPreController.OnClose();
	    }

	    #region Aktionen

	    private void EMailActionExecute(object Sender, EventArgs e)
	    {
		    this.mStatementOfEarningsReportPreDetailState.SendEMails();
	    }

	    private void ActionCallArchiveExecute(object Sender, EventArgs e)
	    {
		    this.mStatementOfEarningsReportPreDetailState.CallArchive();
	    }

	    private void ArchivActionExecute(object Sender, EventArgs e)
	    {
		    this.mStatementOfEarningsReportPreDetailState.Archive();
	    }

	    #endregion

	    private void TVStatementOfEarningsReportPreForm_Load(object sender, EventArgs e)
	    {
		    TTntActionList tmpActionList = null;
		    TTntAction tmpAction = null;

		    this.MdiParent = Application.OpenForms[0];
		    this.Icon = Application.OpenForms[0].Icon;

		    tmpActionList = null;
		    tmpAction = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
		    if (tmpAction != null)
		    {
			    tmpActionList = tmpAction.ActionList as TTntActionList;
		    }

		    tmpActionList.SetAction(this.SaveButton, NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));

		    tmpActionList.SetAction(this.BackToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));

		    tmpActionList.SetAction(this.DetailToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));

		    tmpActionList.SetAction(this.NewButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));

		    tmpActionList.SetAction(this.DeleteButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));

		    tmpActionList.SetAction(this.PrintButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));

		    tmpActionList.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));

		    tmpActionList.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));

		    tmpActionList.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));

		    tmpActionList.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));

		    tmpActionList.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
	    }

	    private void MaSelfServiceActionExecute(object sender, EventArgs e)
	    {
		    this.mStatementOfEarningsReportPreDetailState.SendToMaSelfService();
	    }

	    private void MoveSOEAction_Execute(object sender, EventArgs e)
	    {
		    BaseWrapper.VException eAll = null;
		    var tmpDialogResult = TVMessageDialog.MessageDlg(
			    "Reorganisation des Self Service Archivs starten?",
			    MessageBoxIcon.Question,
			    MessageBoxButtons.OKCancel,
			    0);
		    if (tmpDialogResult == DialogResult.OK)
		    {
			    try
			    {
				    PReportsWrapper.StatementOfEarnings.MoveSelfserviceStatementOfEarnings();
				    TVMessageDialog.MessageDlg(
					    "Reorganisation des Self Service Archivs abgeschlossen",
					    MessageBoxIcon.Information,
					    MessageBoxButtons.OK);
			    }
			    catch (BaseWrapper.VException eAll1)
			    {
				    eAll = eAll1;
				    this.mStatementOfEarningsReportPreController.ShowException(eAll);
			    }
		    }
	    }

	    private void CompanyTypeVComboBox_SelectionChangeCommitted(object sender, EventArgs e)
	    {
		    this.PCompanyVComboBox.Enabled = this.CompanyTypeVComboBox.SelectedIndex != 0;
		    switch (this.CompanyTypeVComboBox.SelectedIndex)
		    {
			    case 0:
				    this.PCompanyVComboBox.Items.Clear();
				    this.PCompanyVComboBox.SelectedIndex = -1;
				    this.PCompanyVComboBox.Enabled = false;
				    break;
			    case 1:
				    this.PCompanyVComboBox.Items.Clear();
				    if (this.mCCompanyFoundationNewStringList != null)
					    this.mCCompanyFoundationNewStringList.Dispose();
				    this.mCCompanyFoundationNewStringList = new PersonnelStringLists.CCompanyFoundationNewStringList(
					    PersonnelWrapper.ThreeStatusEnum.One,
					    PersonnelWrapper.ThreeStatusEnum.Zero,
					    true);
				    this.PCompanyVComboBox.Items.AddRange(
					    this.mCCompanyFoundationNewStringList.Strings.ToArray());
				    this.PCompanyVComboBox.SelectedIndex = 0;
				    break;
			    case 2:
				    this.PCompanyVComboBox.Items.Clear();
				    if (this.mCCompanyFoundationNewStringList != null)
					    this.mCCompanyFoundationNewStringList.Dispose();
				    this.mCCompanyFoundationNewStringList = new PersonnelStringLists.CCompanyFoundationNewStringList(
					    PersonnelWrapper.ThreeStatusEnum.Zero,
					    PersonnelWrapper.ThreeStatusEnum.One,
					    true);
				    this.PCompanyVComboBox.Items.AddRange(
					    this.mCCompanyFoundationNewStringList.Strings.ToArray());
				    this.PCompanyVComboBox.SelectedIndex = 0;
				    break;
		    }

		    this.mStatementOfEarningsReportPreController.UpdateActions();
	    }

	    private void PCompanyVComboBox_SelectionChangeCommitted(object sender, EventArgs e)
	    {
		    if (this.mStatementOfEarningsReportPreListState.IsCurrentState())
		    {
			    this.mStatementOfEarningsReportPreListState.CompanySelectionChanged(0);
		    }
	    }
	    [HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	    {
		    if (!disposing)
		    {
			    base.Dispose(false);
		    }
		    else
		    {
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
