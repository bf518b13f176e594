using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ForwardSoftware.Windows.Forms;

using Burkovsky.Controls;

namespace VCostingQuantity
{
	public class TVCostingQuantityForm : VarCom10.TVDocument
	{
		public CostingQuantityListState mCostingQuantityListState;
		public CostingQuantityActivityListState mCostingQuantityActivityListState;
		public CostingQuantityActivityDetailState mCostingQuantityActivityDetailState;
		
		public CostingQuantityYearListState mCostingQuantityYearListState;
		private TTntAction YearViewAction;
		private System.Windows.Forms.ToolStripButton YearViewButton;
		private System.Windows.Forms.TabPage YearViewPage;
		
		public CostingQuantityDetailState mCostingQuantityDetailState;
		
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
		public System.Windows.Forms.ToolStripSeparator ToolButton3;
		public System.Windows.Forms.ToolStripButton ProtokollButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton4;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripSeparator TntToolButton1;
		public System.Windows.Forms.ToolStripButton ToolButton5;
		public System.Windows.Forms.ToolStripButton ToolButtonCalculateAct;
		public System.Windows.Forms.ToolStripButton CalculateAllToolButton;
		public System.Windows.Forms.ToolStripButton CopyAllToolButton;
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListTabSheet;
		public TVCostingQuantityListFrame VCostingQuantityListFrame1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVCostingQuantityDetailFrame VCostingQuantityDetailFrame1;
		public System.Windows.Forms.TabPage TabSheet1;
		public TVCostingQuantityActivityListFrame VCostingQuantityActivityListFrame1;
		public TVCostingQuantityYearListFrame VCostingQuantityYearListFrame1;
		public System.Windows.Forms.TabPage TntTabSheet1;
		public TVCostingQuantityActivityDetailFrame VCostingQuantityActivityDetailFrame1;
		public System.Windows.Forms.StatusStrip BoStatusBar;
		public VarCom10.TTntActionList ActionList1;
		public TTntAction ShowActivitiesAction;
		public TTntAction ActionCalculateAll;
		public TTntAction ActionCopyAll;
		public TTntAction ActionCalculateSingle;
		public VarCom10.TVTranslator FormTranslator;
		public VarCom10.TVTranslator ToolbarTranslator;
		public VarCom10.TVHelpInfo VHelpInfo1;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private System.ComponentModel.IContainer components;
		private CostingQuantityController mCostingQuantityController;
		
		public TVCostingQuantityForm()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		
		public override VarCom10.VDocumentController GetDocumentController()
		{
			return mCostingQuantityController;
		}
		
		public override void Initialize()
		{
			mCostingQuantityController = new CostingQuantityController(this);
			
			mCostingQuantityListState = new CostingQuantityListState(VCostingQuantityListFrame1, mCostingQuantityController);
			mCostingQuantityDetailState = new CostingQuantityDetailState(VCostingQuantityDetailFrame1, mCostingQuantityController, mCostingQuantityListState, mCostingQuantityListState);
			mCostingQuantityActivityListState = new CostingQuantityActivityListState(VCostingQuantityActivityListFrame1, mCostingQuantityController, mCostingQuantityListState, mCostingQuantityDetailState);
			mCostingQuantityActivityDetailState = new CostingQuantityActivityDetailState(VCostingQuantityActivityDetailFrame1, mCostingQuantityController, mCostingQuantityActivityListState);
			
			mCostingQuantityYearListState = new CostingQuantityYearListState(VCostingQuantityYearListFrame1, mCostingQuantityController, mCostingQuantityListState);
			
			mCostingQuantityController.AddState(mCostingQuantityListState);
			mCostingQuantityController.AddState(mCostingQuantityDetailState);
			mCostingQuantityController.AddState(mCostingQuantityActivityListState);
			
			mCostingQuantityController.AddState(mCostingQuantityYearListState);
			
			mCostingQuantityController.AddState(mCostingQuantityActivityDetailState);
			
			mCostingQuantityDetailState.SetNavigator(mCostingQuantityListState);
			mCostingQuantityActivityDetailState.SetNavigator(mCostingQuantityActivityListState);
			
			mCostingQuantityListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mCostingQuantityDetailState);
			mCostingQuantityListState.AddState(VarCom10.StateNavigation.PROTOCOL_STATE, mCostingQuantityActivityListState);
			mCostingQuantityDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mCostingQuantityListState);
			mCostingQuantityDetailState.AddState(VarCom10.StateNavigation.PROTOCOL_STATE, mCostingQuantityActivityListState);
			mCostingQuantityActivityListState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mCostingQuantityDetailState);
			mCostingQuantityActivityListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mCostingQuantityActivityDetailState);
			mCostingQuantityActivityDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mCostingQuantityActivityListState);
			
			mCostingQuantityYearListState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mCostingQuantityDetailState);
			
			mCostingQuantityListState.SetPageIndex(0);
			mCostingQuantityDetailState.SetPageIndex(1);
			mCostingQuantityActivityListState.SetPageIndex(2);
			mCostingQuantityActivityDetailState.SetPageIndex(3);
			
			mCostingQuantityYearListState.SetPageIndex(4);
			
			VCostingQuantityListFrame1.SetState(mCostingQuantityListState);
			VCostingQuantityDetailFrame1.SetState(mCostingQuantityDetailState);
			VCostingQuantityActivityListFrame1.SetState(mCostingQuantityActivityListState);
			VCostingQuantityActivityDetailFrame1.SetState(mCostingQuantityActivityDetailState);
			
			VCostingQuantityYearListFrame1.SetState(mCostingQuantityYearListState);
			
			mCostingQuantityController.InitCompanyComboBox(FirmaComboBox);
			
			mCostingQuantityController.SetState(mCostingQuantityListState);
		}
		
		public override void UpdateVActions()
		{
			if (mCostingQuantityController != null)
			{
				FirmaComboBox.Visible = mCostingQuantityController.IsCompanySelectionEnabled();
				ToolButton2.Visible = mCostingQuantityController.IsCompanySelectionEnabled();
				FirmaComboBox.Enabled = mCostingQuantityController.IsCompanySelectable();
				SetReload(mCostingQuantityController.IsReloadable());
				SetBack(mCostingQuantityController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
				SetDetail((mCostingQuantityActivityListState.IsCurrentState() || (! mCostingQuantityController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE))) == false || (mCostingQuantityActivityListState.IsCurrentState() && mCostingQuantityController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE) && mCostingQuantityActivityListState.HasBos()));
				SetNext((mCostingQuantityController.IsLastItem() ? 0 : 1) != 0);
				SetPrevious((mCostingQuantityController.IsFirstItem() ? 0 : 1) != 0);
				SetLast((mCostingQuantityController.IsLastItem() ? 0 : 1) != 0);
				SetFirst((mCostingQuantityController.IsFirstItem() ? 0 : 1) != 0);
				SetSave(mCostingQuantityController.IsSaveable());
				SetNew((mCostingQuantityController.IsCreateable() && !(mCostingQuantityActivityDetailState != null && mCostingQuantityActivityDetailState.IsCurrentState())));
				SetDelete(mCostingQuantityController.IsDeleteable());
				SetPrint(mCostingQuantityController.IsPrintable());
				ShowActivitiesAction.Enabled = mCostingQuantityDetailState != null && mCostingQuantityDetailState.HasActivities() && mCostingQuantityController.GetCurrentState() == mCostingQuantityDetailState;
				ActionCalculateAll.Enabled = IsCalculateAllEnabled();
				ActionCalculateSingle.Enabled = IsCalculateSingleEnabled();
				ActionCopyAll.Enabled = IsCopyAllEnabled();
				
				YearViewAction.Enabled = mCostingQuantityDetailState != null && mCostingQuantityDetailState.IsCurrentState();
			}
		}
		
		public override void SetActivePageIndex(int index)
		{
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		public bool IsCalculateAllEnabled()
		{
			bool result = false;
			
			if (mCostingQuantityListState != null && mCostingQuantityListState.IsCurrentState())
			{
				result = mCostingQuantityListState.IsCalculateable();
			}
			return result;
		}

		public bool IsCopyAllEnabled()
		{
			bool result = false;
			
			if (mCostingQuantityListState != null && mCostingQuantityListState.IsCurrentState())
			{
				result = mCostingQuantityListState.IsCopyable();
			}
			
			return result;
		}
		
		public bool IsCalculateSingleEnabled()
		{
			bool result = false;
			
			if (mCostingQuantityDetailState != null && mCostingQuantityDetailState.IsCurrentState())
			{
				result = mCostingQuantityDetailState.IsSingleCalculateable();
			}
			
			return result;
		}
		
		private void InitializeComponent()
		{
			System.Windows.Forms.ToolStripItem[] StatusBarItems;
			System.ComponentModel.ComponentResourceManager resources = null;

			StatusBarItems = null;

			components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingQuantityForm));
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
			this.TntToolButton1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolButton5 = new System.Windows.Forms.ToolStripButton();
			this.ToolButtonCalculateAct = new System.Windows.Forms.ToolStripButton();
			this.CalculateAllToolButton = new System.Windows.Forms.ToolStripButton();
			this.CopyAllToolButton = new System.Windows.Forms.ToolStripButton();
			this.YearViewButton = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.YearViewPage = new System.Windows.Forms.TabPage();
			this.VCostingQuantityYearListFrame1 = new TVCostingQuantityYearListFrame();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VCostingQuantityListFrame1 = new TVCostingQuantityListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VCostingQuantityDetailFrame1 = new TVCostingQuantityDetailFrame();
			this.TabSheet1 = new System.Windows.Forms.TabPage();
			this.VCostingQuantityActivityListFrame1 = new TVCostingQuantityActivityListFrame();
			this.TntTabSheet1 = new System.Windows.Forms.TabPage();
			this.VCostingQuantityActivityDetailFrame1 = new TVCostingQuantityActivityDetailFrame();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.BoStatusBar = new System.Windows.Forms.StatusStrip();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ShowActivitiesAction = new Burkovsky.Controls.TTntAction();
			this.ActionCalculateSingle = new Burkovsky.Controls.TTntAction();
			this.ActionCalculateAll = new Burkovsky.Controls.TTntAction();
			this.ActionCopyAll = new Burkovsky.Controls.TTntAction();
			this.YearViewAction = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.FormTranslator = new VarCom10.TVTranslator();
			this.ToolbarTranslator = new VarCom10.TVTranslator();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.YearViewPage.SuspendLayout();
			this.ListTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			this.TntTabSheet1.SuspendLayout();
			this.BoStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			this.SuspendLayout();
			//
			//ClientToolBar
			//
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.BackToolButton, this.DetailToolButton, this.ToolButton1, this.NewButton, this.SaveButton, this.DeleteButton, this.ToolButton7, this.PrintButton, this.ToolButton8, this.FirstToolButton, this.UpToolButton, this.DownToolButton, this.LastToolButton, this.ToolButton3, this.ProtokollButton, this.ToolButton2, this.FirmaComboBox, this.ToolButton4, this.ReloadToolButton, this.TntToolButton1, this.ToolButton5, this.ToolButtonCalculateAct, this.CalculateAllToolButton, this.CopyAllToolButton, this.YearViewButton});
			this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
			this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.Size = new System.Drawing.Size(778, 26);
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
			this.ProtokollButton.Size = new System.Drawing.Size(59, 19);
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
			this.ReloadToolButton.Size = new System.Drawing.Size(47, 19);
			this.ReloadToolButton.Text = "Reload";
			//
			//TntToolButton1
			//
			this.ActionList1.SetAction(this.TntToolButton1, null);
			this.TntToolButton1.Name = "TntToolButton1";
			this.TntToolButton1.Size = new System.Drawing.Size(6, 26);
			//
			//ToolButton5
			//
			this.ActionList1.SetAction(this.ToolButton5, this.ShowActivitiesAction);
			this.ToolButton5.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton5.Image")));
			this.ToolButton5.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButton5.Name = "ToolButton5";
			this.ToolButton5.Size = new System.Drawing.Size(171, 20);
			this.ToolButton5.Text = "&Leistungsmengen anzeigen";
			this.ToolButton5.ToolTipText = "Leistungsmengen anzeigen";
			//
			//ToolButtonCalculateAct
			//
			this.ActionList1.SetAction(this.ToolButtonCalculateAct, this.ActionCalculateSingle);
			this.ToolButtonCalculateAct.Image = ((System.Drawing.Image)(resources.GetObject("ToolButtonCalculateAct.Image")));
			this.ToolButtonCalculateAct.ImageTransparentColor = System.Drawing.Color.White;
			this.ToolButtonCalculateAct.Name = "ToolButtonCalculateAct";
			this.ToolButtonCalculateAct.Size = new System.Drawing.Size(143, 20);
			this.ToolButtonCalculateAct.Text = "CalculateSingleAction";
			//
			//CalculateAllToolButton
			//
			this.ActionList1.SetAction(this.CalculateAllToolButton, this.ActionCalculateAll);
			this.CalculateAllToolButton.Image = ((System.Drawing.Image)(resources.GetObject("CalculateAllToolButton.Image")));
			this.CalculateAllToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.CalculateAllToolButton.Name = "CalculateAllToolButton";
			this.CalculateAllToolButton.Size = new System.Drawing.Size(90, 20);
			this.CalculateAllToolButton.Text = "CalculateAll";
			this.CalculateAllToolButton.ToolTipText = "Beträge ermitteln";
			//
			//CopyAllToolButton
			//
			this.ActionList1.SetAction(this.CopyAllToolButton, this.ActionCopyAll);
			this.CopyAllToolButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyAllToolButton.Image")));
			this.CopyAllToolButton.ImageTransparentColor = System.Drawing.Color.White;
			this.CopyAllToolButton.Name = "CopyAllToolButton";
			this.CopyAllToolButton.Size = new System.Drawing.Size(104, 20);
			this.CopyAllToolButton.Text = "ActionCopyAll";
			this.CopyAllToolButton.ToolTipText = "Beträge kopieren";
			//
			//YearViewButton
			//
			this.ActionList1.SetAction(this.YearViewButton, this.YearViewAction);
			this.YearViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.YearViewButton.Image = ((System.Drawing.Image)(resources.GetObject("YearViewButton.Image")));
			this.YearViewButton.ImageTransparentColor = System.Drawing.Color.White;
			this.YearViewButton.Name = "YearViewButton";
			this.YearViewButton.Size = new System.Drawing.Size(23, 20);
			this.YearViewButton.Text = "YearView";
			this.YearViewButton.ToolTipText = "YearView";
			//
			//VPageControlWithoutTabs1
			//
			this.VPageControlWithoutTabs1.ActivePage = this.YearViewPage;
			this.VPageControlWithoutTabs1.ActivePageIndex = 4;
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.DetailTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.TabSheet1);
			this.VPageControlWithoutTabs1.Controls.Add(this.TntTabSheet1);
			this.VPageControlWithoutTabs1.Controls.Add(this.YearViewPage);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
			this.VPageControlWithoutTabs1.Multiline = true;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.SelectedIndex = 0;
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(778, 485);
			this.VPageControlWithoutTabs1.TabIndex = 1;
			this.VPageControlWithoutTabs1.TabStop = false;
			//
			//YearViewPage
			//
			this.ActionList1.SetAction(this.YearViewPage, null);
			this.YearViewPage.Controls.Add(this.VCostingQuantityYearListFrame1);
			this.YearViewPage.Location = new System.Drawing.Point(4, 22);
			this.YearViewPage.Name = "YearViewPage";
			this.YearViewPage.Padding = new System.Windows.Forms.Padding(3);
			this.YearViewPage.Size = new System.Drawing.Size(770, 459);
			this.YearViewPage.TabIndex = 4;
			this.YearViewPage.Text = "tabPage1";
			this.YearViewPage.UseVisualStyleBackColor = true;
			//
			//VCostingQuantityYearListFrame1
			//
			this.VCostingQuantityYearListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingQuantityYearListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.VCostingQuantityYearListFrame1.Location = new System.Drawing.Point(3, 3);
			this.VCostingQuantityYearListFrame1.Name = "VCostingQuantityYearListFrame1";
			this.VCostingQuantityYearListFrame1.Size = new System.Drawing.Size(764, 453);
			this.VCostingQuantityYearListFrame1.TabIndex = 0;
			//
			//ListTabSheet
			//
			this.ActionList1.SetAction(this.ListTabSheet, null);
			this.ListTabSheet.Controls.Add(this.VCostingQuantityListFrame1);
			this.ListTabSheet.ImageIndex = 1;
			this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Size = new System.Drawing.Size(1158, 490);
			this.ListTabSheet.TabIndex = 0;
			//
			//VCostingQuantityListFrame1
			//
			this.VCostingQuantityListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingQuantityListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.VCostingQuantityListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VCostingQuantityListFrame1.Name = "VCostingQuantityListFrame1";
			this.VCostingQuantityListFrame1.Size = new System.Drawing.Size(1158, 490);
			this.VCostingQuantityListFrame1.TabIndex = 0;
			//
			//DetailTabSheet
			//
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.VCostingQuantityDetailFrame1);
			this.DetailTabSheet.ImageIndex = 1;
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(1158, 490);
			this.DetailTabSheet.TabIndex = 1;
			//
			//VCostingQuantityDetailFrame1
			//
			this.VCostingQuantityDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingQuantityDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.VCostingQuantityDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VCostingQuantityDetailFrame1.Name = "VCostingQuantityDetailFrame1";
			this.VCostingQuantityDetailFrame1.Size = new System.Drawing.Size(1158, 490);
			this.VCostingQuantityDetailFrame1.TabIndex = 0;
			//
			//TabSheet1
			//
			this.ActionList1.SetAction(this.TabSheet1, null);
			this.TabSheet1.Controls.Add(this.VCostingQuantityActivityListFrame1);
			this.TabSheet1.ImageIndex = 2;
			this.TabSheet1.Location = new System.Drawing.Point(4, 22);
			this.TabSheet1.Name = "TabSheet1";
			this.TabSheet1.Size = new System.Drawing.Size(1158, 490);
			this.TabSheet1.TabIndex = 2;
			this.TabSheet1.Text = "TabSheet1";
			//
			//VCostingQuantityActivityListFrame1
			//
			this.VCostingQuantityActivityListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingQuantityActivityListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.VCostingQuantityActivityListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VCostingQuantityActivityListFrame1.Name = "VCostingQuantityActivityListFrame1";
			this.VCostingQuantityActivityListFrame1.Size = new System.Drawing.Size(1158, 490);
			this.VCostingQuantityActivityListFrame1.TabIndex = 0;
			//
			//TntTabSheet1
			//
			this.ActionList1.SetAction(this.TntTabSheet1, null);
			this.TntTabSheet1.Controls.Add(this.VCostingQuantityActivityDetailFrame1);
			this.TntTabSheet1.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheet1.Name = "TntTabSheet1";
			this.TntTabSheet1.Size = new System.Drawing.Size(1158, 490);
			this.TntTabSheet1.TabIndex = 3;
			this.TntTabSheet1.Text = "TntTabSheet1";
			//
			//VCostingQuantityActivityDetailFrame1
			//
			this.VCostingQuantityActivityDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingQuantityActivityDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.VCostingQuantityActivityDetailFrame1.Location = new System.Drawing.Point(0, 0);
			this.VCostingQuantityActivityDetailFrame1.Name = "VCostingQuantityActivityDetailFrame1";
			this.VCostingQuantityActivityDetailFrame1.Size = new System.Drawing.Size(1158, 490);
			this.VCostingQuantityActivityDetailFrame1.TabIndex = 0;
			//
			//toolStripStatusLabel1
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
			this.toolStripStatusLabel1.Text = "'Last changed'";
			//
			//toolStripStatusLabel2
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(338, 19);
			this.toolStripStatusLabel2.Spring = true;
			//
			//toolStripStatusLabel3
			//
			this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(338, 19);
			this.toolStripStatusLabel3.Spring = true;
			//
			//BoStatusBar
			//
			StatusBarItems = new System.Windows.Forms.ToolStripItem[] {this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3};
			this.BoStatusBar.Items.AddRange(StatusBarItems);
			this.BoStatusBar.Location = new System.Drawing.Point(0, 511);
			this.BoStatusBar.Name = "BoStatusBar";
			this.BoStatusBar.Size = new System.Drawing.Size(778, 24);
			this.BoStatusBar.TabIndex = 2;
			this.BoStatusBar.Tag = "950";
			//
			//ActionList1
			//
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.Actions.Add(this.ShowActivitiesAction);
			this.ActionList1.Actions.Add(this.ActionCalculateSingle);
			this.ActionList1.Actions.Add(this.ActionCalculateAll);
			this.ActionList1.Actions.Add(this.ActionCopyAll);
			this.ActionList1.Actions.Add(this.YearViewAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(316, 28);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 3;
			this.ActionList1.Visible = false;
			//
			//ShowActivitiesAction
			//
			this.ShowActivitiesAction.Category = "";
			this.ShowActivitiesAction.Checked = false;
			this.ShowActivitiesAction.ID = "ShowActivitiesAction";
			this.ShowActivitiesAction.ImageIndex = 43;
			this.ShowActivitiesAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ShowActivitiesAction.Text = "&Leistungsmengen anzeigen";
			this.ShowActivitiesAction.ToolTipText = "Leistungsmengen anzeigen";
			this.ShowActivitiesAction.Execute += this.ShowActivitiesActionExecute;
			//
			//ActionCalculateSingle
			//
			this.ActionCalculateSingle.Category = "";
			this.ActionCalculateSingle.Checked = false;
			this.ActionCalculateSingle.ID = "ActionCalculateSingle";
			this.ActionCalculateSingle.ImageIndex = 41;
			this.ActionCalculateSingle.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCalculateSingle.Text = "CalculateSingleAction";
			this.ActionCalculateSingle.ToolTipText = "";
			this.ActionCalculateSingle.Execute += this.ActionCalculateSingleExecute;
			//
			//ActionCalculateAll
			//
			this.ActionCalculateAll.Category = "";
			this.ActionCalculateAll.Checked = false;
			this.ActionCalculateAll.ID = "ActionCalculateAll";
			this.ActionCalculateAll.ImageIndex = 37;
			this.ActionCalculateAll.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCalculateAll.Text = "CalculateAll";
			this.ActionCalculateAll.ToolTipText = "Beträge ermitteln";
			this.ActionCalculateAll.Execute += this.ActionCalculateAllExecute;
			//
			//ActionCopyAll
			//
			this.ActionCopyAll.Category = "";
			this.ActionCopyAll.Checked = false;
			this.ActionCopyAll.ID = "ActionCopyAll";
			this.ActionCopyAll.ImageIndex = 140;
			this.ActionCopyAll.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ActionCopyAll.Text = "ActionCopyAll";
			this.ActionCopyAll.ToolTipText = "Beträge kopieren";
			this.ActionCopyAll.Execute += this.ActionCopyAllExecute;
			//
			//YearViewAction
			//
			this.YearViewAction.Category = "";
			this.YearViewAction.Checked = false;
			this.YearViewAction.ID = "YearViewAction";
			this.YearViewAction.ImageIndex = 33;
			this.YearViewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.YearViewAction.Text = "YearView";
			this.YearViewAction.ToolTipText = "YearView";
			this.YearViewAction.Execute += this.YearViewAction_Execute;
			//
			//FormTranslator
			//
			this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
			this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FormTranslator.DifferentParent = null;
			this.FormTranslator.Location = new System.Drawing.Point(400, 8);
			this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.FormTranslator.Module = "VCostingQuantityForm";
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
			this.ToolbarTranslator.Location = new System.Drawing.Point(508, 24);
			this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.Module = "base";
			this.ToolbarTranslator.Name = "ToolbarTranslator";
			this.ToolbarTranslator.ParentControl = this.ClientToolBar;
			this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
			this.ToolbarTranslator.TabIndex = 5;
			//
			//VHelpInfo1
			//
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Costing";
			this.VHelpInfo1.HelpPage = "Quantities";
			this.VHelpInfo1.Location = new System.Drawing.Point(112, 80);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 6;
			//
			//TVCostingQuantityForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.BoStatusBar);
			this.Controls.Add(this.FormTranslator);
			this.Controls.Add(this.ToolbarTranslator);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VCostingQuantityForm";
			this.Location = new System.Drawing.Point(275, 294);
			this.Name = "TVCostingQuantityForm";
			this.Size = new System.Drawing.Size(778, 535);
			this.Tag = "1000";
			this.FormClosed += this.FormDestroy;
			this.FormClosing += this.FormCloseQuery;
			this.Load += new System.EventHandler(this.TVCostingQuantityForm_Load);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.YearViewPage.ResumeLayout(false);
			this.ListTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.TabSheet1.ResumeLayout(false);
			this.TntTabSheet1.ResumeLayout(false);
			this.BoStatusBar.ResumeLayout(false);
			this.BoStatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void FormDestroy(System.Object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (mCostingQuantityDetailState != null)
			{
				mCostingQuantityDetailState.Dispose();
			}
			if (mCostingQuantityListState != null)
			{
				mCostingQuantityListState.Dispose();
			}
			if (mCostingQuantityActivityDetailState != null)
			{
				mCostingQuantityActivityDetailState.Dispose();
			}
			if (mCostingQuantityActivityListState != null)
			{
				mCostingQuantityActivityListState.Dispose();
			}
			if (mCostingQuantityController != null)
			{
				mCostingQuantityController.Dispose();
			}
			mCostingQuantityController = null;
		}

		private void FormCloseQuery(System.Object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = mCostingQuantityController.OnClose() == false;
		}
		
		private void ActionCalculateSingleExecute(System.Object Sender, System.EventArgs e)
		{
			if (mCostingQuantityDetailState != null && mCostingQuantityDetailState.IsCurrentState())
			{
				mCostingQuantityDetailState.CalculateActual();
			}
		}
		
		private void ActionCopyAllExecute(System.Object Sender, System.EventArgs e)
		{
			if (mCostingQuantityListState != null && mCostingQuantityListState.IsCurrentState())
			{
				mCostingQuantityListState.CopyToNewYear();
			}
		}
		
		private void ActionCalculateAllExecute(System.Object Sender, System.EventArgs e)
		{
			if (mCostingQuantityListState != null && mCostingQuantityListState.IsCurrentState())
			{
				mCostingQuantityListState.CalcSelectedQuantities();
			}
		}
		
		private void ShowActivitiesActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (this.mCostingQuantityController != null)
			{
				this.mCostingQuantityController.ShowActivities();
			}
		}
		
		private void TVCostingQuantityForm_Load(object sender, EventArgs e)
		{
			VarCom10.TTntActionList parentActionList = null;
			TTntAction tmpAction = VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");
			
			this.MdiParent = Application.OpenForms[0];
			this.Icon = Application.OpenForms[0].Icon;
			
			if (tmpAction != null) 
			{ 
				parentActionList = (VarCom10.TTntActionList)tmpAction.ActionList; 
			}
			
			parentActionList.SetAction(this.SaveButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
			parentActionList.SetAction(this.BackToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
			parentActionList.SetAction(this.DetailToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
			parentActionList.SetAction(this.NewButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
			parentActionList.SetAction(this.DeleteButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
			parentActionList.SetAction(this.PrintButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
			parentActionList.SetAction(this.FirstToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
			parentActionList.SetAction(this.UpToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
			parentActionList.SetAction(this.DownToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
			parentActionList.SetAction(this.LastToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
			parentActionList.SetAction(this.ReloadToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
		}
		
		private void YearViewAction_Execute(object sender, EventArgs e)
		{
			if (this.mCostingQuantityYearListState != null && this.mCostingQuantityDetailState != null && this.mCostingQuantityDetailState.IsCurrentState() && this.mCostingQuantityDetailState.CheckChanges())
			{
				this.mCostingQuantityController.SetState(this.mCostingQuantityYearListState);
			}
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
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

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
	}
}
