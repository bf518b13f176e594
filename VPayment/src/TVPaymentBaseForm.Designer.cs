using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Burkovsky.Controls;
using ForwardSoftware.Windows.Forms;
using FrameworkWrapper;
using VarCom10;
using VFrameworkComponents;

namespace VPayment
{
	public class TVPaymentBaseForm : VarCom10.TVDocument
	{
		public TVPaymentBaseForm()
		{
			bool Break = false;
			try
			{
				this.InitializeComponent();
				Break = true;
			}
			finally
			{
				if (!Break)
				{
					base.Dispose(true);
				}
			}
		}
		
		[HandleProcessCorruptedStateExceptions()]
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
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

		public GeneratePaymentSessionListState mGeneratePaymentSessionListState;

		public GeneratePaymentSessionDetailState mGeneratePaymentSessionDetailState;

		private ImageList imageList1;

		public MenuStrip ExtraMenu;

		public ToolStripMenuItem Extra;

		public ToolStripMenuItem PostPaymentMenuItem;

		public ToolStripMenuItem PreviewMenuItem;
		public ToolStripMenuItem BacsMenuItem;

		public ToolStripMenuItem PrintBacsReportMenuItem;
		public ToolStripMenuItem BacsSettlementAdvicePrintMenuItem;

		public ToolStripMenuItem NoticeMenuItem;

		public ToolStripMenuItem CloseSessionMenuItem;
		public ToolStripSeparator N1;
		public ToolStripMenuItem OpenCustmerMenuItem;
		public ToolStripMenuItem PrintProposalListMenuItem;

		public ToolStripButton ToolButton8;
		public ToolStripButton ToolButtonCallArchive;
		public ToolStripButton ToolButton17;

		public TTntAction ReportMarginAction;

		public TTntAction ActionCallArchive;
		public TTntAction ActionCallNativeArchive;

		public ToolStripMenuItem ReportMarginMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		public GeneratePaymentDetailState mGeneratePaymentDetailState;
		public VarCom10.TReportMarginForm mReportMarginForm;
		public VarCom10.TVToolBar ClientToolBar;
		public ToolStripButton BackToolButton;
		public ToolStripButton DetailToolButton;
		public ToolStripSeparator ToolButton1;
		public ToolStripSplitButton NewButton;
		public ToolStripButton SaveButton;
		public ToolStripButton DeleteButton;
		public ToolStripSeparator ToolButton7;
		public ToolStripButton FirstToolButton;
		public ToolStripButton UpToolButton;
		public ToolStripButton DownToolButton;
		public ToolStripButton LastToolButton;
		public ToolStripSeparator ToolButton3;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public ToolStripSeparator ToolButton4;
		public ToolStripButton ToolButton6;
		public ToolStripButton ToolButton10;
		public ToolStripSeparator ToolButton11;
		public ToolStripButton ReloadToolButton;
		public ToolStripButton ToolButton5;
		public ToolStripSeparator ToolButton9;
		public ToolStripButton PrintProposalListToolButton;
		public ToolStripButton ToolButton16;
		public ToolStripButton ToolButton2;
		public ToolStripButton PrintReversBillToolButton;
		public ToolStripButton ToolButton13;
		public ToolStripButton PrintBACSReportButton;
		public ToolStripSplitButton PrintButton;
		public ToolStripButton NoticeToolButton;
		public ToolStripButton ToolButton15;
		public ToolStripButton TntToolButton1;
		public ToolStripSeparator ToolButton14;
		public ToolStripButton OpenCustomerToolButton;
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public TabPage DetailTabSheet;
		public TVGeneratePaymentSessionListFrame VGeneratePaymentSessionListFrame1;
		public TabPage TabSheet1;
		public TVGeneratePaymentSessionDetailFrame VGeneratePaymentSessionDetailFrame1;
		public TabPage TabSheet2;
		public TVGeneratePaymentDetailFrame VGeneratePaymentDetailFrame1;
		public TabPage ProtocolTabSheet;
		public VFrameworkComponents.TVProtocolPanel VProtocolPanel1;
		public TabPage PaymentOptionsTntTabSheet;
		public TVPaymentOptionsDetailFrame VPaymentOptionsDetailFrame1;
		public StatusStrip BoStatusBar;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction StopAction;

		public Burkovsky.Controls.TTntAction ProtocolAction;
		public Burkovsky.Controls.TTntAction StopProtocolAction;
		public Burkovsky.Controls.TTntAction ChequeAction;
		public Burkovsky.Controls.TTntAction BacsAction;
		public Burkovsky.Controls.TTntAction CloseAction;
		public Burkovsky.Controls.TTntAction PostPaymentsAction;
		public Burkovsky.Controls.TTntAction BACSPrintAction;
		public Burkovsky.Controls.TTntAction BACSSettlementAdvicePrintAction;
		public Burkovsky.Controls.TTntAction PostCollectionsAction;
		public Burkovsky.Controls.TTntAction CollectionsAction;
		public Burkovsky.Controls.TTntAction OpenCustomerAction;
		public Burkovsky.Controls.TTntAction OpenSupplierAction;
		public Burkovsky.Controls.TTntAction NoticeAction;
		public Burkovsky.Controls.TTntAction PrintProposalListAction;
		public Burkovsky.Controls.TTntAction PrintBillPayableAction;
		public Burkovsky.Controls.TTntAction PrintBillReceivableAction;
		public Burkovsky.Controls.TTntAction CreateFileForBillReceivableAction;
		public Burkovsky.Controls.TTntAction CreateFileForBillPayableAction;
		public Burkovsky.Controls.TTntAction PostBillReceivableAction;
		public Burkovsky.Controls.TTntAction PostBillPayableAction;

		public Burkovsky.Controls.TTntAction PrintBillReverseAction;
		public Burkovsky.Controls.TTntAction PaymentOptionsAction;

		private IContainer components;
		public VarCom10.TVTranslator ToolbarTranslator;
		public ToolStripStatusLabel toolStripStatusLabel3;
		public ToolStripStatusLabel toolStripStatusLabel2;
		public ToolStripStatusLabel toolStripStatusLabel1;
		protected GeneratePaymentController mGeneratePaymentController;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal ImageList BaseImageListSmall;
		private VFrameworkComponents.ProtocolEntryListState mProtocolState;
		private PaymentOptionsDetailState mPaymentOptionsDetailState;

		public override void Initialize()
		{
			ITVPaymentBaseForm paymentBaseForm = null;
			this.mGeneratePaymentController = new GeneratePaymentController(this);
			paymentBaseForm = this as ITVPaymentBaseForm;
			if (paymentBaseForm != null)
			{
				int paymentBaseFromType = paymentBaseForm.GetPaymentBaseFromType();
				this.mGeneratePaymentController.SetPaymentBaseFromType(new PaymentBaseFromType(ref paymentBaseFromType));
			}
			if (this.mGeneratePaymentController.GetPaymentBaseFromType().UsesReceivableBills())
			{
				this.PrintBillReceivableAction.ActionList.SetAction(this.ToolButton2, this.PrintBillReceivableAction);
				this.PrintBillReceivableAction.ActionList.SetAction(this.ToolButton2, this.PrintBillReceivableAction);
				this.CreateFileForBillReceivableAction.ActionList.SetAction(this.ToolButton13, this.CreateFileForBillReceivableAction);
				this.CreateFileForBillReceivableAction.ActionList.SetAction(this.BacsMenuItem, this.CreateFileForBillReceivableAction);
				this.PostBillReceivableAction.ActionList.SetAction(this.ToolButton16, this.PostBillReceivableAction);
				this.PostBillReceivableAction.ActionList.SetAction(this.PostPaymentMenuItem, this.PostBillReceivableAction);
				this.OpenCustomerAction.ActionList.SetAction(this.OpenCustomerToolButton, this.OpenCustomerAction);
				this.OpenCustomerAction.ActionList.SetAction(this.OpenCustmerMenuItem, this.OpenCustomerAction);
			}
			else if (this.mGeneratePaymentController.GetPaymentBaseFromType().UsesPayableBills())
			{
				this.PrintBillPayableAction.ActionList.SetAction(this.ToolButton2, this.PrintBillPayableAction);
				this.CreateFileForBillPayableAction.ActionList.SetAction(this.ToolButton13, this.CreateFileForBillPayableAction);
				this.CreateFileForBillPayableAction.ActionList.SetAction(this.BacsMenuItem, this.CreateFileForBillPayableAction);
				this.OpenSupplierAction.ActionList.SetAction(this.OpenCustomerToolButton, this.OpenSupplierAction);
				this.OpenSupplierAction.ActionList.SetAction(this.OpenCustmerMenuItem, this.OpenSupplierAction);
				this.PostBillPayableAction.ActionList.SetAction(this.ToolButton16, this.PostBillPayableAction);
				this.PostBillPayableAction.ActionList.SetAction(this.PostPaymentMenuItem, this.PostBillPayableAction);
			}
			else
			{
				this.ChequeAction.ActionList.SetAction(this.ToolButton2, this.ChequeAction);
				if (this.mGeneratePaymentController.GetPaymentBaseFromType().GetPaymentBaseFromType() == 0)
				{
					this.CollectionsAction.ActionList.SetAction(this.ToolButton13, this.CollectionsAction);
					this.CollectionsAction.ActionList.SetAction(this.BacsMenuItem, this.CollectionsAction);
					this.PostCollectionsAction.ActionList.SetAction(this.ToolButton16, this.PostCollectionsAction);
					this.PostCollectionsAction.ActionList.SetAction(this.PostPaymentMenuItem, this.PostCollectionsAction);
					this.OpenCustomerAction.ActionList.SetAction(this.OpenCustomerToolButton, this.OpenCustomerAction);
					this.OpenCustomerAction.ActionList.SetAction(this.OpenCustmerMenuItem, this.OpenCustomerAction);
				}
				else
				{
					this.BacsAction.ActionList.SetAction(this.ToolButton13, this.BacsAction);
					this.BacsAction.ActionList.SetAction(this.BacsMenuItem, this.BacsAction);
					this.OpenSupplierAction.ActionList.SetAction(this.OpenCustomerToolButton, this.OpenSupplierAction);
					this.OpenSupplierAction.ActionList.SetAction(this.OpenCustmerMenuItem, this.OpenSupplierAction);
					this.PostPaymentsAction.ActionList.SetAction(this.ToolButton16, this.PostPaymentsAction);
					this.PostPaymentsAction.ActionList.SetAction(this.PostPaymentMenuItem, this.PostPaymentsAction);
				}
			}
			this.mGeneratePaymentSessionListState = new GeneratePaymentSessionListState(this.VGeneratePaymentSessionListFrame1, this.mGeneratePaymentController);
			this.mGeneratePaymentSessionDetailState = new GeneratePaymentSessionDetailState(this.VGeneratePaymentSessionDetailFrame1, this.mGeneratePaymentController, this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentDetailState = new GeneratePaymentDetailState(this.VGeneratePaymentDetailFrame1, this.mGeneratePaymentController, this.mGeneratePaymentSessionListState, this.mGeneratePaymentSessionDetailState);
			this.mProtocolState = new VFrameworkComponents.ProtocolEntryListState(this.VProtocolPanel1, this.mGeneratePaymentController, this.mGeneratePaymentSessionListState, this.VProtocolPanel1.ObjectClass);
			this.mPaymentOptionsDetailState = new PaymentOptionsDetailState(this.VPaymentOptionsDetailFrame1, this.mGeneratePaymentController, this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentController.AddState(this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentController.AddState(this.mGeneratePaymentSessionDetailState);
			this.mGeneratePaymentController.AddState(this.mGeneratePaymentDetailState);
			this.mGeneratePaymentController.AddState(this.mPaymentOptionsDetailState);
			this.mGeneratePaymentSessionDetailState.SetNavigator(this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentDetailState.SetNavigator(this.mGeneratePaymentSessionListState);
			this.mProtocolState.SetNavigator(this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentSessionListState.AddState(StateNavigation.NEXT_STATE, this.mGeneratePaymentSessionDetailState);
			this.mGeneratePaymentSessionListState.AddState(StateNavigation.PROTOCOL_STATE, this.mProtocolState);
			this.mGeneratePaymentSessionDetailState.AddState(StateNavigation.PREVIOUS_STATE, this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentSessionDetailState.AddState(StateNavigation.NEXT_STATE, this.mGeneratePaymentDetailState);
			this.mGeneratePaymentSessionDetailState.AddState(StateNavigation.PROTOCOL_STATE, this.mProtocolState);
			this.mGeneratePaymentDetailState.AddState(StateNavigation.PREVIOUS_STATE, this.mGeneratePaymentSessionDetailState);
			this.mGeneratePaymentDetailState.AddState(StateNavigation.PROTOCOL_STATE, this.mProtocolState);
			this.mProtocolState.AddState(StateNavigation.PREVIOUS_STATE, this.mGeneratePaymentSessionDetailState);
			this.mPaymentOptionsDetailState.AddState(StateNavigation.PREVIOUS_STATE, this.mGeneratePaymentSessionListState);
			this.mGeneratePaymentSessionListState.AddState(StateNavigation.HISTORY_STATE, this.mPaymentOptionsDetailState);
			this.mGeneratePaymentSessionDetailState.AddState(StateNavigation.HISTORY_STATE, this.mPaymentOptionsDetailState);
			this.mGeneratePaymentSessionListState.SetPageIndex(0);
			this.mGeneratePaymentSessionDetailState.SetPageIndex(1);
			this.mGeneratePaymentDetailState.SetPageIndex(2);
			this.mProtocolState.SetPageIndex(3);
			this.mPaymentOptionsDetailState.SetPageIndex(4);
			this.VGeneratePaymentSessionListFrame1.SetState(this.mGeneratePaymentSessionListState);
			this.VGeneratePaymentSessionDetailFrame1.SetState(this.mGeneratePaymentSessionDetailState);
			this.VGeneratePaymentDetailFrame1.SetState(this.mGeneratePaymentDetailState);
			this.VProtocolPanel1.SetState(this.mProtocolState);
			this.VPaymentOptionsDetailFrame1.SetState(this.mPaymentOptionsDetailState);
			this.mGeneratePaymentController.InitCompanyComboBox(this.FirmaComboBox);
			this.mGeneratePaymentController.SetState(this.mGeneratePaymentSessionListState);
		}

		public override void UpdateVActions()
		{
			if (this.mGeneratePaymentController != null)
			{
				this.FirmaComboBox.Visible = this.mGeneratePaymentController.IsCompanySelectionEnabled();
				this.ToolButton3.Visible = this.mGeneratePaymentController.IsCompanySelectionEnabled();
				this.FirmaComboBox.Enabled = this.mGeneratePaymentController.IsCompanySelectable();
				this.SetReload(this.mGeneratePaymentController.IsReloadable());
				this.SetBack(this.mGeneratePaymentController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				this.SetDetail(this.mGeneratePaymentController.IsStateEnabled(StateNavigation.NEXT_STATE));
				this.SetNext(!this.mGeneratePaymentController.IsLastItem());
				this.SetPrevious(!this.mGeneratePaymentController.IsFirstItem());
				this.SetLast(!this.mGeneratePaymentController.IsLastItem());
				this.SetFirst(!this.mGeneratePaymentController.IsFirstItem());
				this.SetSave(this.mGeneratePaymentController.IsSaveable());
				this.SetNew(this.mGeneratePaymentController.IsCreateable() && !this.mGeneratePaymentController.IsStopActionEnabled());
				this.SetDelete(this.mGeneratePaymentController.IsDeleteable());
				this.ProtocolAction.Enabled = this.mGeneratePaymentController.IsStateEnabled(StateNavigation.PROTOCOL_STATE) && this.mGeneratePaymentController.IsValid();
				this.StopProtocolAction.Enabled = this.mProtocolState.IsStopActionEnabled();
				this.StopAction.Enabled = this.mGeneratePaymentController.IsStopActionEnabled();

				PaymentBaseFromType paymentType = this.mGeneratePaymentController.GetPaymentBaseFromType();

				this.ChequeAction.Visible = paymentType.UsesCheques();
				if (paymentType.UsesCheques())
				{
					this.ChequeAction.Enabled = this.mGeneratePaymentSessionListState.IsChequeActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning();
				}
				this.PrintBillReverseAction.Visible = paymentType.UsesReverseBills();
				if (paymentType.UsesReverseBills())
				{
					this.PrintBillReverseAction.Enabled = this.mGeneratePaymentSessionListState.IsBillReverseActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning();
				}
				this.PrintBillReceivableAction.Visible = paymentType.UsesReceivableBills();
				if (paymentType.UsesReceivableBills())
				{
					this.PrintBillReceivableAction.Enabled = !this.mGeneratePaymentController.IsAPrintJobRunning()
						&& (this.mGeneratePaymentSessionListState.IsCurrentState() || this.mGeneratePaymentSessionDetailState.IsCurrentState())
						&& this.mGeneratePaymentSessionListState.IsChequeActionEnabled();
				}
				this.PrintBillPayableAction.Visible = paymentType.UsesPayableBills();
				if (paymentType.UsesPayableBills())
				{
					this.PrintBillPayableAction.Enabled = !this.mGeneratePaymentController.IsAPrintJobRunning()
						&& (this.mGeneratePaymentSessionListState.IsCurrentState() || this.mGeneratePaymentSessionDetailState.IsCurrentState())
						&& this.mGeneratePaymentSessionListState.IsChequeActionEnabled();
				}

				bool postEnabled = this.mGeneratePaymentSessionListState.IsPostPaymentActionEnabled();
				this.PostPaymentsAction.Enabled = postEnabled;
				this.PostCollectionsAction.Enabled = postEnabled;
				this.PostBillReceivableAction.Enabled = (this.mGeneratePaymentSessionListState.IsCurrentState() || this.mGeneratePaymentSessionDetailState.IsCurrentState()) && postEnabled;
				this.PostBillPayableAction.Enabled = (this.mGeneratePaymentSessionListState.IsCurrentState() || this.mGeneratePaymentSessionDetailState.IsCurrentState()) && postEnabled;
				this.CloseAction.Enabled = this.mGeneratePaymentSessionListState.IsCloseActionEnabled();

				bool bacsEnabled = this.mGeneratePaymentSessionListState.IsBacsActionEnabled();
				this.BacsAction.Enabled = bacsEnabled && !this.mGeneratePaymentController.IsAPrintJobRunning();
				this.NoticeAction.Visible = paymentType.UsesNotice();
				this.NoticeAction.Enabled = bacsEnabled && !this.mGeneratePaymentController.IsAPrintJobRunning();
				this.CollectionsAction.Enabled = bacsEnabled;
				this.CreateFileForBillPayableAction.Enabled = bacsEnabled;
				this.CreateFileForBillReceivableAction.Enabled = bacsEnabled;

				this.BACSPrintAction.Visible = paymentType.UsesRemittance();
				if (this.BACSPrintAction.Visible)
				{
					this.BACSPrintAction.Enabled = this.mGeneratePaymentSessionListState.IsBACSPrintActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning();
				}
				this.BACSSettlementAdvicePrintAction.Visible = paymentType.UsesRemittanceAdvice();
				if (paymentType.UsesRemittanceAdvice())
				{
					this.BACSSettlementAdvicePrintAction.Enabled = this.mGeneratePaymentController.IsBACSAdvicePrintActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning();
				}

				if (paymentType.UsesReceivableBills())
				{
					this.OpenCustomerAction.Enabled = this.mGeneratePaymentDetailState.IsCurrentState();
				}
				else if (paymentType.UsesPayableBills())
				{
					this.OpenSupplierAction.Enabled = this.mGeneratePaymentDetailState.IsCurrentState();
				}
				else if (paymentType.GetPaymentBaseFromType() == 0)
				{
					this.PostPaymentsAction.Visible = false;
					this.BacsAction.Visible = false;
					this.OpenCustomerAction.Enabled = this.mGeneratePaymentDetailState.IsCurrentState();
				}
				else
				{
					this.PostCollectionsAction.Visible = false;
					this.CollectionsAction.Visible = false;
					this.OpenSupplierAction.Enabled = this.mGeneratePaymentDetailState.IsCurrentState();
				}

				this.PrintProposalListAction.Enabled = this.mGeneratePaymentSessionListState.IsProposalListPrintActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning();
				this.PaymentOptionsAction.Visible = paymentType.UsesPaymentOptions();
				this.PaymentOptionsAction.Enabled = (this.mGeneratePaymentSessionDetailState.IsCurrentState() && !this.mGeneratePaymentSessionDetailState.IsNew())
					|| this.mGeneratePaymentSessionListState.IsCurrentState();

				this.ActionCallArchive.Enabled = this.mGeneratePaymentController.IsArchiveEnabled() && BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02");
				this.ActionCallNativeArchive.Enabled = this.mGeneratePaymentController.IsArchiveEnabled() && BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02");

				if (paymentType.UsesCheques() || paymentType.UsesRemittanceAdvice() || paymentType.UsesPayableBills() || paymentType.UsesReceivableBills())
				{
					this.ReportMarginAction.Enabled = (this.mGeneratePaymentSessionListState.IsChequeActionEnabled() && !this.mGeneratePaymentController.IsAPrintJobRunning())
						|| this.mGeneratePaymentController.IsBACSAdvicePrintActionEnabled();
				}
				else
				{
					this.ReportMarginAction.Enabled = false;
				}
			}
		}

		public override void SetActivePageIndex(int index)
		{
			this.VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		public override void DoPrint()
		{
			this.DoBACSSettlementAdvicePrint();
		}

		public override VarCom10.VDocumentController GetDocumentController()
		{
			return this.mGeneratePaymentController;
		}

		public override void HandleKeyDown(object Sender, KeyEventArgs e)
		{
			base.HandleKeyDown(Sender, e);
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
			{
				this.mGeneratePaymentController.SetEnterPressed(true);
			}
		}

		private void DoBacs()
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.Export();
			}
		}

		private void DoBACSReportPrint()
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintBACSReport();
			}
		}

		private void DoBACSSettlementAdvicePrint()
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintBACSSettlementAdvice();
			}
		}

		private void DoPostPayments()
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PostPayments();
			}
		}
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VPayment.TVPaymentBaseForm));
			this.components = new System.ComponentModel.Container();
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.BackToolButton = new System.Windows.Forms.ToolStripButton();
			this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton7 = new System.Windows.Forms.ToolStripSeparator();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolButton6 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton10 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton11 = new System.Windows.Forms.ToolStripSeparator();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton5 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
			this.PrintProposalListToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton16 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton2 = new System.Windows.Forms.ToolStripButton();
			this.PrintReversBillToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton13 = new System.Windows.Forms.ToolStripButton();
			this.PrintBACSReportButton = new System.Windows.Forms.ToolStripButton();
			this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
			this.NoticeToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton15 = new System.Windows.Forms.ToolStripButton();
			this.TntToolButton1 = new System.Windows.Forms.ToolStripButton();
			this.ToolButton14 = new System.Windows.Forms.ToolStripSeparator();
			this.OpenCustomerToolButton = new System.Windows.Forms.ToolStripButton();
			this.ToolButton8 = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCallArchive = new System.Windows.Forms.ToolStripButton();
			this.ToolButton17 = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentSessionListFrame1 = new VPayment.TVGeneratePaymentSessionListFrame();
			this.TabSheet1 = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentSessionDetailFrame1 = new VPayment.TVGeneratePaymentSessionDetailFrame();
			this.TabSheet2 = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentDetailFrame1 = new VPayment.TVGeneratePaymentDetailFrame();
			this.ProtocolTabSheet = new System.Windows.Forms.TabPage();
			this.VProtocolPanel1 = new VFrameworkComponents.TVProtocolPanel();
			this.PaymentOptionsTntTabSheet = new System.Windows.Forms.TabPage();
			this.VPaymentOptionsDetailFrame1 = new VPayment.TVPaymentOptionsDetailFrame();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ProtocolAction = new Burkovsky.Controls.TTntAction();
			this.StopProtocolAction = new Burkovsky.Controls.TTntAction();
			this.StopAction = new Burkovsky.Controls.TTntAction();
			this.PrintProposalListAction = new Burkovsky.Controls.TTntAction();
			this.PrintBillReverseAction = new Burkovsky.Controls.TTntAction();
			this.BACSPrintAction = new Burkovsky.Controls.TTntAction();
			this.NoticeAction = new Burkovsky.Controls.TTntAction();
			this.CloseAction = new Burkovsky.Controls.TTntAction();
			this.PaymentOptionsAction = new Burkovsky.Controls.TTntAction();
			this.ReportMarginAction = new Burkovsky.Controls.TTntAction();
			this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
			this.ActionCallNativeArchive = new Burkovsky.Controls.TTntAction();
			this.ReportMarginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
			this.ChequeAction = new Burkovsky.Controls.TTntAction();
			this.BacsAction = new Burkovsky.Controls.TTntAction();
			this.PostPaymentsAction = new Burkovsky.Controls.TTntAction();
			this.BACSSettlementAdvicePrintAction = new Burkovsky.Controls.TTntAction();
			this.PostCollectionsAction = new Burkovsky.Controls.TTntAction();
			this.CollectionsAction = new Burkovsky.Controls.TTntAction();
			this.OpenCustomerAction = new Burkovsky.Controls.TTntAction();
			this.OpenSupplierAction = new Burkovsky.Controls.TTntAction();
			this.PrintBillPayableAction = new Burkovsky.Controls.TTntAction();
			this.PrintBillReceivableAction = new Burkovsky.Controls.TTntAction();
			this.CreateFileForBillReceivableAction = new Burkovsky.Controls.TTntAction();
			this.CreateFileForBillPayableAction = new Burkovsky.Controls.TTntAction();
			this.PostBillReceivableAction = new Burkovsky.Controls.TTntAction();
			this.PostBillPayableAction = new Burkovsky.Controls.TTntAction();
			this.Extra = new System.Windows.Forms.ToolStripMenuItem();
			this.PostPaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BacsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintBacsReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BacsSettlementAdvicePrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NoticeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.N1 = new System.Windows.Forms.ToolStripSeparator();
			this.OpenCustmerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintProposalListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.ExtraMenu = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			this.TabSheet2.SuspendLayout();
			this.ProtocolTabSheet.SuspendLayout();
			this.PaymentOptionsTntTabSheet.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.ExtraMenu.SuspendLayout();
			this.SuspendLayout();
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.BackToolButton,
				this.DetailToolButton,
				this.ToolButton1,
				this.NewButton,
				this.SaveButton,
				this.DeleteButton,
				this.ToolButton7,
				this.FirstToolButton,
				this.UpToolButton,
				this.DownToolButton,
				this.LastToolButton,
				this.ToolButton3,
				this.FirmaComboBox,
				this.ToolButton4,
				this.ToolButton6,
				this.ToolButton10,
				this.ToolButton11,
				this.ReloadToolButton,
				this.ToolButton5,
				this.ToolButton9,
				this.PrintProposalListToolButton,
				this.ToolButton16,
				this.ToolButton2,
				this.PrintReversBillToolButton,
				this.ToolButton13,
				this.PrintBACSReportButton,
				this.PrintButton,
				this.NoticeToolButton,
				this.ToolButton15,
				this.TntToolButton1,
				this.ToolButton14,
				this.OpenCustomerToolButton,
				this.ToolButton8,
				this.ToolButtonCallArchive,
				this.ToolButton17
			});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(992, 26);
			this.ClientToolBar.TabIndex = 0;
			this.ClientToolBar.Text = "ClientToolBar";
			this.ActionList1.SetAction(this.BackToolButton, null);
			this.BackToolButton.Name = "BackToolButton";
			this.BackToolButton.Size = new System.Drawing.Size(36, 23);
			this.BackToolButton.Text = "Back";
			this.BackToolButton.ToolTipText = "Back";
			this.ActionList1.SetAction(this.DetailToolButton, null);
			this.DetailToolButton.Name = "DetailToolButton";
			this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
			this.DetailToolButton.Text = "Detail";
			this.DetailToolButton.ToolTipText = "Detail";
			this.ActionList1.SetAction(this.ToolButton1, null);
			this.ToolButton1.Name = "ToolButton1";
			this.ToolButton1.Size = new System.Drawing.Size(6, 26);
			this.ActionList1.SetAction(this.NewButton, null);
			this.NewButton.Name = "NewButton";
			this.NewButton.Size = new System.Drawing.Size(83, 23);
			this.NewButton.Text = "NewButton";
			this.ActionList1.SetAction(this.SaveButton, null);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(71, 23);
			this.SaveButton.Text = "SaveButton";
			this.ActionList1.SetAction(this.DeleteButton, null);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(80, 23);
			this.DeleteButton.Text = "DeleteButton";
			this.ActionList1.SetAction(this.ToolButton7, null);
			this.ToolButton7.Name = "ToolButton7";
			this.ToolButton7.Size = new System.Drawing.Size(6, 26);
			this.ActionList1.SetAction(this.FirstToolButton, null);
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
			this.FirstToolButton.Text = "First";
			this.FirstToolButton.ToolTipText = "First";
			this.ActionList1.SetAction(this.UpToolButton, null);
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Size = new System.Drawing.Size(56, 23);
			this.UpToolButton.Text = "Previous";
			this.UpToolButton.ToolTipText = "Previous";
			this.ActionList1.SetAction(this.DownToolButton, null);
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Size = new System.Drawing.Size(35, 23);
			this.DownToolButton.Text = "Next";
			this.DownToolButton.ToolTipText = "Next";
			this.ActionList1.SetAction(this.LastToolButton, null);
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Size = new System.Drawing.Size(32, 23);
			this.LastToolButton.Text = "Last";
			this.LastToolButton.ToolTipText = "Last";
			this.ActionList1.SetAction(this.ToolButton3, null);
			this.ToolButton3.Name = "ToolButton3";
			this.ToolButton3.Size = new System.Drawing.Size(6, 26);
			this.ActionList1.SetAction(this.FirmaComboBox, null);
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(192, 23);
			this.ActionList1.SetAction(this.ToolButton4, null);
			this.ToolButton4.Name = "ToolButton4";
			this.ToolButton4.Size = new System.Drawing.Size(6, 26);
			this.ActionList1.SetAction(this.ToolButton6, this.ProtocolAction);
			this.ToolButton6.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton6.Image")));
			this.ToolButton6.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton6.Name = "ToolButton6";
			this.ToolButton6.Size = new System.Drawing.Size(72, 23);
			this.ToolButton6.Text = "Protocol";
			this.ToolButton6.ToolTipText = " Protocol";
			this.ToolButton6.Visible = false;
			this.ActionList1.SetAction(this.ToolButton10, this.StopProtocolAction);
			this.ToolButton10.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton10.Image")));
			this.ToolButton10.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton10.Name = "ToolButton10";
			this.ToolButton10.Size = new System.Drawing.Size(99, 23);
			this.ToolButton10.Text = "Stop Protocol";
			this.ToolButton10.ToolTipText = " Stop Fetching Protocol Data";
			this.ToolButton10.Visible = false;
			this.ActionList1.SetAction(this.ToolButton11, null);
			this.ToolButton11.Name = "ToolButton11";
			this.ToolButton11.Size = new System.Drawing.Size(6, 26);
			this.ToolButton11.Visible = false;
			this.ActionList1.SetAction(this.ReloadToolButton, null);
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Size = new System.Drawing.Size(23, 23);
			this.ActionList1.SetAction(this.ToolButton5, this.StopAction);
			this.ToolButton5.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton5.Image")));
			this.ToolButton5.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton5.Name = "ToolButton5";
			this.ToolButton5.Size = new System.Drawing.Size(151, 23);
			this.ToolButton5.Text = "Stop Generate Payment";
			this.ToolButton5.ToolTipText = " Stop Fetching Generate Payment Data";
			this.ActionList1.SetAction(this.ToolButton9, null);
			this.ToolButton9.Name = "ToolButton9";
			this.ToolButton9.Size = new System.Drawing.Size(6, 26);
			this.ActionList1.SetAction(this.PrintProposalListToolButton, this.PrintProposalListAction);
			this.PrintProposalListToolButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintProposalListToolButton.Image")));
			this.PrintProposalListToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintProposalListToolButton.Name = "PrintProposalListToolButton";
			this.PrintProposalListToolButton.Size = new System.Drawing.Size(135, 19);
			this.PrintProposalListToolButton.Text = "PrintProposalListAction";
			this.PrintProposalListToolButton.ToolTipText = "Print Proposal List";
			this.ActionList1.SetAction(this.ToolButton16, null);
			this.ToolButton16.Name = "ToolButton16";
			this.ToolButton16.Size = new System.Drawing.Size(23, 4);
			this.ActionList1.SetAction(this.ToolButton2, null);
			this.ToolButton2.Name = "ToolButton2";
			this.ToolButton2.Size = new System.Drawing.Size(52, 19);
			this.ToolButton2.Text = "Cheque";
			this.ToolButton2.ToolTipText = "Print Cheque";
			this.ActionList1.SetAction(this.PrintReversBillToolButton, this.PrintBillReverseAction);
			this.PrintReversBillToolButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintReversBillToolButton.Image")));
			this.PrintReversBillToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintReversBillToolButton.Name = "PrintReversBillToolButton";
			this.PrintReversBillToolButton.Size = new System.Drawing.Size(98, 19);
			this.PrintReversBillToolButton.Text = "Print Bill Reverse";
			this.PrintReversBillToolButton.ToolTipText = "Print Reverse Bill";
			this.ActionList1.SetAction(this.ToolButton13, null);
			this.ToolButton13.Name = "ToolButton13";
			this.ToolButton13.Size = new System.Drawing.Size(23, 4);
			this.ActionList1.SetAction(this.PrintBACSReportButton, this.BACSPrintAction);
			this.PrintBACSReportButton.Enabled = false;
			this.PrintBACSReportButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintBACSReportButton.Image")));
			this.PrintBACSReportButton.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintBACSReportButton.Name = "PrintBACSReportButton";
			this.PrintBACSReportButton.Size = new System.Drawing.Size(100, 19);
			this.PrintBACSReportButton.Text = "BACSPrintAction";
			this.PrintBACSReportButton.ToolTipText = "Print BACS Report";
			this.ActionList1.SetAction(this.PrintButton, null);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(84, 19);
			this.PrintButton.Text = "PrintButton";
			this.ActionList1.SetAction(this.NoticeToolButton, this.NoticeAction);
			this.NoticeToolButton.Image = ((System.Drawing.Image)(resources.GetObject("NoticeToolButton.Image")));
			this.NoticeToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.NoticeToolButton.Name = "NoticeToolButton";
			this.NoticeToolButton.Size = new System.Drawing.Size(46, 19);
			this.NoticeToolButton.Text = "Notice";
			this.NoticeToolButton.ToolTipText = "Notice";
			this.ActionList1.SetAction(this.ToolButton15, this.CloseAction);
			this.ToolButton15.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton15.Image")));
			this.ToolButton15.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton15.Name = "ToolButton15";
			this.ToolButton15.Size = new System.Drawing.Size(114, 19);
			this.ToolButton15.Text = "Set Session to Done";
			this.ToolButton15.ToolTipText = "Set Session to Done";
			this.ActionList1.SetAction(this.TntToolButton1, this.PaymentOptionsAction);
			this.TntToolButton1.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButton1.Image")));
			this.TntToolButton1.ImageTransparentColor = System.Drawing.Color.White;
			this.TntToolButton1.Name = "TntToolButton1";
			this.TntToolButton1.Size = new System.Drawing.Size(135, 19);
			this.TntToolButton1.Text = "PaymentOptionsAction";
			this.TntToolButton1.ToolTipText = "Payment Options";
			this.ActionList1.SetAction(this.ToolButton14, null);
			this.ToolButton14.Name = "ToolButton14";
			this.ToolButton14.Size = new System.Drawing.Size(6, 29);
			this.ActionList1.SetAction(this.OpenCustomerToolButton, null);
			this.OpenCustomerToolButton.Name = "OpenCustomerToolButton";
			this.OpenCustomerToolButton.Size = new System.Drawing.Size(95, 19);
			this.OpenCustomerToolButton.Text = "Open Customer";
			this.OpenCustomerToolButton.ToolTipText = "Open Customer";
			this.ActionList1.SetAction(this.ToolButton8, this.ReportMarginAction);
			this.ToolButton8.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton8.Image")));
			this.ToolButton8.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton8.Name = "ToolButton8";
			this.ToolButton8.Size = new System.Drawing.Size(87, 19);
			this.ToolButton8.Text = "Report Margin";
			this.ToolButton8.ToolTipText = "Report Margin";
			this.ActionList1.SetAction(this.ToolButtonCallArchive, this.ActionCallArchive);
			this.ToolButtonCallArchive.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCallArchive.Image")));
			this.ToolButtonCallArchive.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCallArchive.Name = "ToolButtonCallArchive";
			this.ToolButtonCallArchive.Size = new System.Drawing.Size(106, 19);
			this.ToolButtonCallArchive.Text = "ActionCallArchive";
			this.ActionList1.SetAction(this.ToolButton17, this.ActionCallNativeArchive);
			this.ToolButton17.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton17.Image")));
			this.ToolButton17.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton17.Name = "ToolButton17";
			this.ToolButton17.Size = new System.Drawing.Size(243, 19);
			this.ToolButton17.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ToolButton17.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			this.VPageControlWithoutTabs1.ActivePage = this.DetailTabSheet;
			this.VPageControlWithoutTabs1.ActivePageIndex = 0;
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.TabSheet1);
			this.VPageControlWithoutTabs1.Controls.Add(this.TabSheet2);
			this.VPageControlWithoutTabs1.Controls.Add(this.ProtocolTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.PaymentOptionsTntTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(992, 517);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.VGeneratePaymentSessionListFrame1);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(984, 491);
			this.DetailTabSheet.TabIndex = 0;
			this.VGeneratePaymentSessionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentSessionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentSessionListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentSessionListFrame1.Name = "VGeneratePaymentSessionListFrame1";
			this.VGeneratePaymentSessionListFrame1.Size = new System.Drawing.Size(984, 491);
			this.VGeneratePaymentSessionListFrame1.TabIndex = 0;
			this.ActionList1.SetAction(this.TabSheet1, null);
			this.TabSheet1.Controls.Add(this.VGeneratePaymentSessionDetailFrame1);
			this.TabSheet1.ImageIndex = 1;
			this.TabSheet1.Location = new System.Drawing.Point(4, 22);
			this.TabSheet1.Name = "TabSheet1";
			this.TabSheet1.Size = new System.Drawing.Size(984, 491);
			this.TabSheet1.TabIndex = 1;
			this.VGeneratePaymentSessionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentSessionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentSessionDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentSessionDetailFrame1.Name = "VGeneratePaymentSessionDetailFrame1";
			this.VGeneratePaymentSessionDetailFrame1.Size = new System.Drawing.Size(984, 491);
			this.VGeneratePaymentSessionDetailFrame1.TabIndex = 0;
			this.ActionList1.SetAction(this.TabSheet2, null);
			this.TabSheet2.Controls.Add(this.VGeneratePaymentDetailFrame1);
			this.TabSheet2.ImageIndex = 2;
			this.TabSheet2.Location = new System.Drawing.Point(4, 22);
			this.TabSheet2.Name = "TabSheet2";
			this.TabSheet2.Size = new System.Drawing.Size(984, 491);
			this.TabSheet2.TabIndex = 2;
			this.VGeneratePaymentDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentDetailFrame1.Name = "VGeneratePaymentDetailFrame1";
			this.VGeneratePaymentDetailFrame1.Size = new System.Drawing.Size(984, 491);
			this.VGeneratePaymentDetailFrame1.TabIndex = 0;
			this.ActionList1.SetAction(this.ProtocolTabSheet, null);
			this.ProtocolTabSheet.Controls.Add(this.VProtocolPanel1);
			this.ProtocolTabSheet.ImageIndex = 3;
			this.ProtocolTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ProtocolTabSheet.Name = "ProtocolTabSheet";
			this.ProtocolTabSheet.Size = new System.Drawing.Size(984, 491);
			this.ProtocolTabSheet.TabIndex = 3;
			this.VProtocolPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VProtocolPanel1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VProtocolPanel1.Location = new System.Drawing.Point(0, 0);
			this.VProtocolPanel1.Name = "VProtocolPanel1";
			this.VProtocolPanel1.ObjectClass = null;
			this.VProtocolPanel1.Size = new System.Drawing.Size(984, 491);
			this.VProtocolPanel1.TabIndex = 0;
			this.ActionList1.SetAction(this.PaymentOptionsTntTabSheet, null);
			this.PaymentOptionsTntTabSheet.Controls.Add(this.VPaymentOptionsDetailFrame1);
			this.PaymentOptionsTntTabSheet.Location = new System.Drawing.Point(4, 22);
			this.PaymentOptionsTntTabSheet.Name = "PaymentOptionsTntTabSheet";
			this.PaymentOptionsTntTabSheet.Size = new System.Drawing.Size(984, 491);
			this.PaymentOptionsTntTabSheet.TabIndex = 4;
			this.VPaymentOptionsDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPaymentOptionsDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VPaymentOptionsDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VPaymentOptionsDetailFrame1.Name = "VPaymentOptionsDetailFrame1";
			this.VPaymentOptionsDetailFrame1.Size = new System.Drawing.Size(984, 491);
			this.VPaymentOptionsDetailFrame1.TabIndex = 0;
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "\'Last changed\'";
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(445, 19);
			this.toolStripStatusLabel2.Spring = true;
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(445, 19);
			this.toolStripStatusLabel3.Spring = true;
			this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2,
				this.toolStripStatusLabel3
			});
			this.BoStatusBar.Location = new System.Drawing.Point(0, 543);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(992, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.StopAction);
			this.ActionList1.Actions.Add(this.ProtocolAction);
			this.ActionList1.Actions.Add(this.StopProtocolAction);
			this.ActionList1.Actions.Add(this.ChequeAction);
			this.ActionList1.Actions.Add(this.BacsAction);
			this.ActionList1.Actions.Add(this.CloseAction);
			this.ActionList1.Actions.Add(this.PostPaymentsAction);
			this.ActionList1.Actions.Add(this.BACSPrintAction);
			this.ActionList1.Actions.Add(this.BACSSettlementAdvicePrintAction);
			this.ActionList1.Actions.Add(this.PostCollectionsAction);
			this.ActionList1.Actions.Add(this.CollectionsAction);
			this.ActionList1.Actions.Add(this.OpenCustomerAction);
			this.ActionList1.Actions.Add(this.OpenSupplierAction);
			this.ActionList1.Actions.Add(this.NoticeAction);
			this.ActionList1.Actions.Add(this.PrintProposalListAction);
			this.ActionList1.Actions.Add(this.PrintBillPayableAction);
			this.ActionList1.Actions.Add(this.PrintBillReceivableAction);
			this.ActionList1.Actions.Add(this.CreateFileForBillReceivableAction);
			this.ActionList1.Actions.Add(this.CreateFileForBillPayableAction);
			this.ActionList1.Actions.Add(this.PostBillReceivableAction);
			this.ActionList1.Actions.Add(this.PostBillPayableAction);
			this.ActionList1.Actions.Add(this.PrintBillReverseAction);
			this.ActionList1.Actions.Add(this.PaymentOptionsAction);
			this.ActionList1.Actions.Add(this.ReportMarginAction);
			this.ActionList1.Actions.Add(this.ActionCallArchive);
			this.ActionList1.Actions.Add(this.ActionCallNativeArchive);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(316, 32697);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			this.ProtocolAction.Category = "";
			this.ProtocolAction.Checked = false;
			this.ProtocolAction.ID = "ProtocolAction";
			this.ProtocolAction.ImageIndex = 39;
			this.ProtocolAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ProtocolAction.Text = "Protocol";
			this.ProtocolAction.ToolTipText = " Protocol";
			this.ProtocolAction.Execute += new System.EventHandler(this.ProtocolActionExecute);
			this.StopProtocolAction.Category = "";
			this.StopProtocolAction.Checked = false;
			this.StopProtocolAction.ID = "StopProtocolAction";
			this.StopProtocolAction.ImageIndex = 42;
			this.StopProtocolAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopProtocolAction.Text = "Stop Protocol";
			this.StopProtocolAction.ToolTipText = " Stop Fetching Protocol Data";
			this.StopProtocolAction.Execute += new System.EventHandler(this.StopProtocolActionExecute);
			this.StopAction.Category = "";
			this.StopAction.Checked = false;
			this.StopAction.ID = "StopAction";
			this.StopAction.ImageIndex = 42;
			this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.StopAction.Text = "Stop Generate Payment";
			this.StopAction.ToolTipText = " Stop Fetching Generate Payment Data";
			this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
			this.PrintProposalListAction.Category = "";
			this.PrintProposalListAction.Checked = false;
			this.PrintProposalListAction.ID = "PrintProposalListAction";
			this.PrintProposalListAction.ImageIndex = 109;
			this.PrintProposalListAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintProposalListAction.Text = "PrintProposalListAction";
			this.PrintProposalListAction.ToolTipText = "Print Proposal List";
			this.PrintProposalListAction.Execute += new System.EventHandler(this.PrintProposalListActionExecute);
			this.PrintBillReverseAction.Category = "";
			this.PrintBillReverseAction.Checked = false;
			this.PrintBillReverseAction.ID = "PrintBillReverseAction";
			this.PrintBillReverseAction.ImageIndex = 88;
			this.PrintBillReverseAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintBillReverseAction.Text = "Print Bill Reverse";
			this.PrintBillReverseAction.ToolTipText = "Print Reverse Bill";
			this.PrintBillReverseAction.Execute += new System.EventHandler(this.PrintReverseBillActionExecute);
			this.BACSPrintAction.Category = "";
			this.BACSPrintAction.Checked = false;
			this.BACSPrintAction.Enabled = false;
			this.BACSPrintAction.ID = "BACSPrintAction";
			this.BACSPrintAction.ImageIndex = 76;
			this.BACSPrintAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.BACSPrintAction.Text = "BACSPrintAction";
			this.BACSPrintAction.ToolTipText = "Print BACS Report";
			this.BACSPrintAction.Execute += new System.EventHandler(this.BACSPrintActionExecute);
			this.NoticeAction.Category = "";
			this.NoticeAction.Checked = false;
			this.NoticeAction.ID = "NoticeAction";
			this.NoticeAction.ImageIndex = 108;
			this.NoticeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NoticeAction.Text = "Notice";
			this.NoticeAction.ToolTipText = "Notice";
			this.NoticeAction.Execute += new System.EventHandler(this.NoticeActionExecute);
			this.CloseAction.Category = "";
			this.CloseAction.Checked = false;
			this.CloseAction.ID = "CloseAction";
			this.CloseAction.ImageIndex = 75;
			this.CloseAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CloseAction.Text = "Set Session to Done";
			this.CloseAction.ToolTipText = "Set Session to Done";
			this.CloseAction.Execute += new System.EventHandler(this.CloseActionExecute);
			this.PaymentOptionsAction.Category = "";
			this.PaymentOptionsAction.Checked = false;
			this.PaymentOptionsAction.ID = "PaymentOptionsAction";
			this.PaymentOptionsAction.ImageIndex = 96;
			this.PaymentOptionsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PaymentOptionsAction.Text = "PaymentOptionsAction";
			this.PaymentOptionsAction.ToolTipText = "Payment Options";
			this.PaymentOptionsAction.Execute += new System.EventHandler(this.PaymentOptionsActionExecute);
			this.ReportMarginAction.Category = "";
			this.ReportMarginAction.Checked = false;
			this.ReportMarginAction.ID = "ReportMarginAction";
			this.ReportMarginAction.ImageIndex = 77;
			this.ReportMarginAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReportMarginAction.Text = "Report Margin";
			this.ReportMarginAction.ToolTipText = "Report Margin";
			this.ReportMarginAction.Execute += new System.EventHandler(this.ReportMarginActionExecute);
			this.ActionCallArchive.Category = "";
			this.ActionCallArchive.Checked = false;
			this.ActionCallArchive.ID = "ActionCallArchive";
			this.ActionCallArchive.ImageIndex = 65;
			this.ActionCallArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallArchive.Text = "ActionCallArchive";
			this.ActionCallArchive.ToolTipText = "";
			this.ActionCallArchive.Execute += new System.EventHandler(this.ActionCallArchiveExecute);
			this.ActionCallNativeArchive.Category = "";
			this.ActionCallNativeArchive.Checked = false;
			this.ActionCallNativeArchive.ID = "ActionCallNativeArchive";
			this.ActionCallNativeArchive.ImageIndex = 38;
			this.ActionCallNativeArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
			this.ActionCallNativeArchive.Execute += new System.EventHandler(this.ActionCallNativeArchiveExecute);
			this.ActionList1.SetAction(this.ReportMarginMenuItem, this.ReportMarginAction);
			this.ReportMarginMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ReportMarginMenuItem.Image")));
			this.ReportMarginMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.ReportMarginMenuItem.Name = "ReportMarginMenuItem";
			this.ReportMarginMenuItem.Size = new System.Drawing.Size(32, 19);
			this.ReportMarginMenuItem.Text = "Report Margin";
			this.ReportMarginMenuItem.ToolTipText = "Report Margin";
			this.ChequeAction.Category = "";
			this.ChequeAction.Checked = false;
			this.ChequeAction.ID = "ChequeAction";
			this.ChequeAction.ImageIndex = 11;
			this.ChequeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ChequeAction.Text = "Cheque";
			this.ChequeAction.ToolTipText = "Print Cheque";
			this.ChequeAction.Execute += new System.EventHandler(this.ChequeActionExecute);
			this.BacsAction.Category = "";
			this.BacsAction.Checked = false;
			this.BacsAction.Enabled = false;
			this.BacsAction.ID = "BacsAction";
			this.BacsAction.ImageIndex = 95;
			this.BacsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.BacsAction.Text = "BACS";
			this.BacsAction.ToolTipText = "BACS";
			this.BacsAction.Execute += new System.EventHandler(this.BacsActionExecute);
			this.PostPaymentsAction.Category = "";
			this.PostPaymentsAction.Checked = false;
			this.PostPaymentsAction.ID = "PostPaymentsAction";
			this.PostPaymentsAction.ImageIndex = 92;
			this.PostPaymentsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PostPaymentsAction.Text = "Post Payments";
			this.PostPaymentsAction.ToolTipText = "Post Payments";
			this.PostPaymentsAction.Execute += new System.EventHandler(this.PostPaymentsActionExecute);
			this.BACSSettlementAdvicePrintAction.Category = "";
			this.BACSSettlementAdvicePrintAction.Checked = false;
			this.BACSSettlementAdvicePrintAction.Enabled = false;
			this.BACSSettlementAdvicePrintAction.ID = "BACSSettlementAdvicePrintAction";
			this.BACSSettlementAdvicePrintAction.ImageIndex = 104;
			this.BACSSettlementAdvicePrintAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.BACSSettlementAdvicePrintAction.Text = "BACSSettlementAdvicePrintAction";
			this.BACSSettlementAdvicePrintAction.ToolTipText = "Print BACS Settlement Advice";
			this.BACSSettlementAdvicePrintAction.Execute += new System.EventHandler(this.BACSSettlementAdvicePrintActionExecute);
			this.PostCollectionsAction.Category = "";
			this.PostCollectionsAction.Checked = false;
			this.PostCollectionsAction.ID = "PostCollectionsAction";
			this.PostCollectionsAction.ImageIndex = 92;
			this.PostCollectionsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PostCollectionsAction.Text = "Post Collections";
			this.PostCollectionsAction.ToolTipText = "Post Collections";
			this.PostCollectionsAction.Execute += new System.EventHandler(this.PostPaymentsActionExecute);
			this.CollectionsAction.Category = "";
			this.CollectionsAction.Checked = false;
			this.CollectionsAction.Enabled = false;
			this.CollectionsAction.ID = "CollectionsAction";
			this.CollectionsAction.ImageIndex = 95;
			this.CollectionsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CollectionsAction.Text = "Create File For Collection";
			this.CollectionsAction.ToolTipText = "Create File For Collection";
			this.CollectionsAction.Execute += new System.EventHandler(this.BacsActionExecute);
			this.OpenCustomerAction.Category = "";
			this.OpenCustomerAction.Checked = false;
			this.OpenCustomerAction.ID = "OpenCustomerAction";
			this.OpenCustomerAction.ImageIndex = 94;
			this.OpenCustomerAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.OpenCustomerAction.Text = "Open Customer";
			this.OpenCustomerAction.ToolTipText = "Open Customer";
			this.OpenCustomerAction.Execute += new System.EventHandler(this.OpenPersonalAccountActionExecute);
			this.OpenSupplierAction.Category = "";
			this.OpenSupplierAction.Checked = false;
			this.OpenSupplierAction.ID = "OpenSupplierAction";
			this.OpenSupplierAction.ImageIndex = 94;
			this.OpenSupplierAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.OpenSupplierAction.Text = "Open Supplier";
			this.OpenSupplierAction.ToolTipText = "Open Supplier";
			this.OpenSupplierAction.Execute += new System.EventHandler(this.OpenPersonalAccountActionExecute);
			this.PrintBillPayableAction.Category = "";
			this.PrintBillPayableAction.Checked = false;
			this.PrintBillPayableAction.ID = "PrintBillPayableAction";
			this.PrintBillPayableAction.ImageIndex = 11;
			this.PrintBillPayableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintBillPayableAction.Text = "Print Payable Bill";
			this.PrintBillPayableAction.ToolTipText = "Print Bill Payable";
			this.PrintBillPayableAction.Execute += new System.EventHandler(this.PrintBillActionExecute);
			this.PrintBillReceivableAction.Category = "";
			this.PrintBillReceivableAction.Checked = false;
			this.PrintBillReceivableAction.ID = "PrintBillReceivableAction";
			this.PrintBillReceivableAction.ImageIndex = 11;
			this.PrintBillReceivableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PrintBillReceivableAction.Text = "Print Bill Receivable ";
			this.PrintBillReceivableAction.ToolTipText = "Print Bill Receivable";
			this.PrintBillReceivableAction.Execute += new System.EventHandler(this.PrintBillActionExecute);
			this.CreateFileForBillReceivableAction.Category = "";
			this.CreateFileForBillReceivableAction.Checked = false;
			this.CreateFileForBillReceivableAction.ID = "CreateFileForBillReceivableAction";
			this.CreateFileForBillReceivableAction.ImageIndex = 95;
			this.CreateFileForBillReceivableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CreateFileForBillReceivableAction.Text = "Create File For Bill Receivable";
			this.CreateFileForBillReceivableAction.ToolTipText = "Create File For Bill Receivable";
			this.CreateFileForBillReceivableAction.Execute += new System.EventHandler(this.BacsActionExecute);
			this.CreateFileForBillPayableAction.Category = "";
			this.CreateFileForBillPayableAction.Checked = false;
			this.CreateFileForBillPayableAction.ID = "CreateFileForBillPayableAction";
			this.CreateFileForBillPayableAction.ImageIndex = 95;
			this.CreateFileForBillPayableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CreateFileForBillPayableAction.Text = "Create File For Bill Payable";
			this.CreateFileForBillPayableAction.ToolTipText = "Create File For Bill Payable";
			this.CreateFileForBillPayableAction.Execute += new System.EventHandler(this.BacsActionExecute);
			this.PostBillReceivableAction.Category = "";
			this.PostBillReceivableAction.Checked = false;
			this.PostBillReceivableAction.ID = "PostBillReceivableAction";
			this.PostBillReceivableAction.ImageIndex = 92;
			this.PostBillReceivableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PostBillReceivableAction.Text = "Post Bill Receivable";
			this.PostBillReceivableAction.ToolTipText = "Post Bill Receivable";
			this.PostBillReceivableAction.Execute += new System.EventHandler(this.PostPaymentsActionExecute);
			this.PostBillPayableAction.Category = "";
			this.PostBillPayableAction.Checked = false;
			this.PostBillPayableAction.ID = "PostBillPayableAction";
			this.PostBillPayableAction.ImageIndex = 92;
			this.PostBillPayableAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.PostBillPayableAction.Text = "Post Bill Payable";
			this.PostBillPayableAction.ToolTipText = "Post Bill Payable";
			this.PostBillPayableAction.Execute += new System.EventHandler(this.PostPaymentsActionExecute);
			this.ActionList1.SetAction(this.Extra, null);
			this.Extra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.PrintProposalListMenuItem,
				this.PostPaymentMenuItem,
				this.PreviewMenuItem,
				this.toolStripMenuItem1,
				this.BacsMenuItem,
				this.PrintBacsReportMenuItem,
				this.BacsSettlementAdvicePrintMenuItem,
				this.NoticeMenuItem,
				this.CloseSessionMenuItem,
				this.N1,
				this.OpenCustmerMenuItem
			});
			this.Extra.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.Extra.MergeIndex = 6;
			this.Extra.Name = "Extra";
			this.Extra.Size = new System.Drawing.Size(44, 20);
			this.Extra.Text = "E&xtra";
			this.ActionList1.SetAction(this.PostPaymentMenuItem, null);
			this.PostPaymentMenuItem.Name = "PostPaymentMenuItem";
			this.PostPaymentMenuItem.Size = new System.Drawing.Size(256, 22);
			this.PostPaymentMenuItem.Text = "Post Payments";
			this.ActionList1.SetAction(this.PreviewMenuItem, this.ChequeAction);
			this.PreviewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PreviewMenuItem.Image")));
			this.PreviewMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.PreviewMenuItem.Name = "PreviewMenuItem";
			this.PreviewMenuItem.Size = new System.Drawing.Size(256, 22);
			this.PreviewMenuItem.Text = "Cheque";
			this.PreviewMenuItem.ToolTipText = "Print Cheque";
			this.ActionList1.SetAction(this.BacsMenuItem, null);
			this.BacsMenuItem.Enabled = false;
			this.BacsMenuItem.Name = "BacsMenuItem";
			this.BacsMenuItem.Size = new System.Drawing.Size(256, 22);
			this.BacsMenuItem.Text = "BACS";
			this.ActionList1.SetAction(this.PrintBacsReportMenuItem, this.BACSPrintAction);
			this.PrintBacsReportMenuItem.Enabled = false;
			this.PrintBacsReportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PrintBacsReportMenuItem.Image")));
			this.PrintBacsReportMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintBacsReportMenuItem.Name = "PrintBacsReportMenuItem";
			this.PrintBacsReportMenuItem.Size = new System.Drawing.Size(256, 22);
			this.PrintBacsReportMenuItem.Text = "BACSPrintAction";
			this.PrintBacsReportMenuItem.ToolTipText = "Print BACS Report";
			this.ActionList1.SetAction(this.BacsSettlementAdvicePrintMenuItem, this.BACSSettlementAdvicePrintAction);
			this.BacsSettlementAdvicePrintMenuItem.Enabled = false;
			this.BacsSettlementAdvicePrintMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BacsSettlementAdvicePrintMenuItem.Image")));
			this.BacsSettlementAdvicePrintMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.BacsSettlementAdvicePrintMenuItem.Name = "BacsSettlementAdvicePrintMenuItem";
			this.BacsSettlementAdvicePrintMenuItem.Size = new System.Drawing.Size(256, 22);
			this.BacsSettlementAdvicePrintMenuItem.Text = "BACSSettlementAdvicePrintAction";
			this.BacsSettlementAdvicePrintMenuItem.ToolTipText = "Print BACS Settlement Advice";
			this.ActionList1.SetAction(this.NoticeMenuItem, this.NoticeAction);
			this.NoticeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NoticeMenuItem.Image")));
			this.NoticeMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.NoticeMenuItem.Name = "NoticeMenuItem";
			this.NoticeMenuItem.Size = new System.Drawing.Size(256, 22);
			this.NoticeMenuItem.Text = "Notice";
			this.NoticeMenuItem.ToolTipText = "Notice";
			this.ActionList1.SetAction(this.CloseSessionMenuItem, this.CloseAction);
			this.CloseSessionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CloseSessionMenuItem.Image")));
			this.CloseSessionMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.CloseSessionMenuItem.Name = "CloseSessionMenuItem";
			this.CloseSessionMenuItem.Size = new System.Drawing.Size(256, 22);
			this.CloseSessionMenuItem.Text = "Set Session to Done";
			this.CloseSessionMenuItem.ToolTipText = "Set Session to Done";
			this.ActionList1.SetAction(this.N1, null);
			this.N1.Name = "N1";
			this.N1.Size = new System.Drawing.Size(253, 6);
			this.ActionList1.SetAction(this.OpenCustmerMenuItem, null);
			this.OpenCustmerMenuItem.Name = "OpenCustmerMenuItem";
			this.OpenCustmerMenuItem.Size = new System.Drawing.Size(256, 22);
			this.OpenCustmerMenuItem.Text = "Open Customer";
			this.ActionList1.SetAction(this.PrintProposalListMenuItem, this.PrintProposalListAction);
			this.PrintProposalListMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PrintProposalListMenuItem.Image")));
			this.PrintProposalListMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.PrintProposalListMenuItem.Name = "PrintProposalListMenuItem";
			this.PrintProposalListMenuItem.Size = new System.Drawing.Size(256, 22);
			this.PrintProposalListMenuItem.Text = "PrintProposalListAction";
			this.PrintProposalListMenuItem.ToolTipText = "Print Proposal List";
			this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
			this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ToolbarTranslator.DifferentParent = "toolbar";
			this.ToolbarTranslator.Location = new System.Drawing.Point(604, 40);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 4;
			this.ExtraMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Extra
			});
			this.ExtraMenu.Location = new System.Drawing.Point(0, 26);
			this.ExtraMenu.Name = "ExtraMenu";
			this.ExtraMenu.Size = new System.Drawing.Size(992, 24);
			this.ExtraMenu.TabIndex = 5;
			this.ExtraMenu.Visible = false;
			this.ActionList1.SetAction(this.toolStripMenuItem1, this.PrintBillReverseAction);
			this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
			this.toolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
			this.toolStripMenuItem1.Text = "Print Bill Reverse";
			this.toolStripMenuItem1.ToolTipText = "Print Reverse Bill";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(992, 567);
			this.Controls.Add(this.ExtraMenu);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VPaymentBaseForm";
			this.Location = new System.Drawing.Point(313, 273);
			this.Name = "TVPaymentBaseForm";
			this.ShowInTaskbar = false;
			this.Tag = "1000";
			this.Text = "Generate Payment";
			this.Load += new System.EventHandler(this.TVPaymentBaseForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.TabSheet1.ResumeLayout(false);
			this.TabSheet2.ResumeLayout(false);
			this.ProtocolTabSheet.ResumeLayout(false);
			this.PaymentOptionsTntTabSheet.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.ExtraMenu.ResumeLayout(false);
			this.ExtraMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if ((this.mGeneratePaymentDetailState != null))
			{
				this.mGeneratePaymentDetailState.Dispose();
			}
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				this.mGeneratePaymentSessionDetailState.Dispose();
			}
			if ((this.mGeneratePaymentSessionListState != null))
			{
				this.mGeneratePaymentSessionListState.Dispose();
			}
			if (this.mProtocolState != null)
			{
				this.mProtocolState.Dispose();
			}
			if (this.mPaymentOptionsDetailState != null)
			{
				this.mPaymentOptionsDetailState.Dispose();
			}
			if (this.mGeneratePaymentController != null)
			{
				this.mGeneratePaymentController.Dispose();
			}
			this.mGeneratePaymentController = null;
		}
		
		private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = !this.mGeneratePaymentController.OnClose();
		}
		
		private void PaymentOptionsActionExecute(object Sender, EventArgs e)
		{
			this.mGeneratePaymentController.History();
		}
		
		private void PrintReverseBillActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintReverseBill();
			}
		}
		
		private void PrintBillActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintBill();
			}
		}
		
		private void PrintProposalListActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintProposal();
			}
		}
		
		private void NoticeActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintDtausAccompanyingNotice();
			}
		}
		
		private void BACSSettlementAdvicePrintActionExecute(object Sender, EventArgs e)
		{
			this.DoBACSSettlementAdvicePrint();
		}
		
		private void BACSPrintActionExecute(object Sender, EventArgs e)
		{
			this.DoBACSReportPrint();
		}
		
		private void CloseActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.ClosePaymentsession();
			}
		}
		
		private void StopProtocolActionExecute(object Sender, EventArgs e)
		{
			this.mProtocolState.StopCallback();
		}
		
		private void ProtocolActionExecute(object Sender, EventArgs e)
		{
			this.mGeneratePaymentController.Protocol();
		}
		
		private void StopActionExecute(object Sender, EventArgs e)
		{
			this.mGeneratePaymentController.StopCallback();
		}
		
		private void OpenPersonalAccountActionExecute(object Sender, EventArgs e)
		{
			if (this.mGeneratePaymentDetailState is object && this.mGeneratePaymentDetailState.IsCurrentState())
			{
				this.mGeneratePaymentDetailState.ShowPersonalAccountDetails();
			}
		}
		
		private void BacsActionExecute(object Sender, EventArgs e)
		{
			this.DoBacs();
		}
		
		private void ChequeActionExecute(object Sender, EventArgs e)
		{
			if ((this.mGeneratePaymentSessionDetailState != null))
			{
				if (this.mGeneratePaymentSessionListState.IsCurrentState())
				{
					this.mGeneratePaymentSessionDetailState.Initialize();
				}
				this.mGeneratePaymentSessionDetailState.PrintJasper();
			}
		}
		
		private void PostPaymentsActionExecute(object Sender, EventArgs e)
		{
			this.DoPostPayments();
		}
		
		private void TVPaymentBaseForm_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode && !NetHelpers.Designing())
			{
				this.MdiParent = Application.OpenForms[0];
				this.Icon = Application.OpenForms[0].Icon;
				TTntActionList actionListProvider1 = null;
				Burkovsky.Controls.TTntAction actSave = NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
				if (actSave is object)
				{
					actionListProvider1 = ((TTntActionList)(actSave.ActionList));
				}
				actionListProvider1.SetAction(this.SaveButton, NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
				actionListProvider1.SetAction(this.BackToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
				actionListProvider1.SetAction(this.DetailToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
				actionListProvider1.SetAction(this.NewButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
				actionListProvider1.SetAction(this.DeleteButton, NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
				actionListProvider1.SetAction(this.PrintButton, this.BACSSettlementAdvicePrintAction);
				actionListProvider1.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
				actionListProvider1.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
				actionListProvider1.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
				actionListProvider1.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
				actionListProvider1.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
			}
		}
		private void ActionCallNativeArchiveExecute(object Sender, EventArgs e)
		{
			this.ActionCallArchiveExecute(Sender, e);
		}
		
		private void ActionCallArchiveExecute(object Sender, EventArgs e)
		{
			Burkovsky.Controls.TTntAction tTntAction = null;
			tTntAction = Sender as Burkovsky.Controls.TTntAction;
			bool inNative = (tTntAction is object && tTntAction == this.ActionCallNativeArchive);
			this.mGeneratePaymentController.CallArchive(inNative);
		}
		
		private void ReportMarginActionExecute(object Sender, EventArgs e)
		{
			if ((this.mReportMarginForm != null))
			{
				this.mReportMarginForm.ShowDialog();
			}
		}
	}
}
