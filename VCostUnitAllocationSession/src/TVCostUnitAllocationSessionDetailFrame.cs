/*
 * Hosts the detail view of one cost-unit allocation run on three tabs. The first holds the run's
 * header fields. The second holds the per-cost-centre sums, with a filter strip of from/to cost
 * centre and cost unit panels above the embedded sum list frame. The third holds the embedded
 * entry list frame. The designer method builds and wires all controls, and every event handler
 * checks that a state has been set before handing the event to it. Edits to the texts, the date,
 * the list and the plan variant enable saving, while area changes notify the state and then enable
 * saving. Year and period changes only notify the state, and leaving a filter panel marks the
 * filter button.
 */
using BaseWrapper;
using BasicCostingWrapper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VCostUnitAllocationSession
{
	/// <summary>
	/// Detail frame for a cost-unit allocation run. It holds no logic of its own: every handler
	/// forwards to the state object given through SetState and does nothing while none is set.
	/// </summary>
	public class TVCostUnitAllocationSessionDetailFrame : ImageListUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		public TVPageControl PageControl1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVLabel VLabel1;
		public TVLabel VLabel2;
		public TVLabel VLabel3;
		public TVLabel VLabel4;
		public TVLabel VLabel5;
		public TVLabel VLabel8;
		public TVLabel VLabel9;
		public TVLabel VLabel6;
		public TVLabel VLabel10;
		public TVLabel VLabel11;
		public TVLabel VLabel7;
		public TVLabel isWithBookingVLabel;
		public TVComboBox YearsVComboBox;
		public TVComboBox PeriodFromVComboBox;
		public TVDateField BelegVDateField;
		public TVEdit ReferenceNoVEdit;
		public TVEdit DescriptionVEdit;
		public TVMemo NotesVMemo;
		public TVComboBox AreasVComboBox;
		public TVEdit CodeVEdit;
		public TVComboBox ComboBoxUmlageliste;
		public TVComboBox ComboBoxToPeriod;
		public TVComboBox VComboBoxPlanVariant;
		public TVCheckBox isWithBookingVCheckBox;
		public System.Windows.Forms.TabPage CostCentreSumsTabSheet;
		public TVCostUnitAllocationSessionSumListFrame VCostUnitAllocationSessionSumListFrame1;
		public System.Windows.Forms.TabPage EntryTabSheet;
		public TVCostUnitAllocationSessionEntryListFrame VCostUnitAllocationSessionEntryListFrame1;
		public TVTranslator DetailTranslator;
		public TTntActionList ActionList2;
		public Burkovsky.Controls.TTntAction ExecuteCostUnitAllocation;
		public TVPageControl FilterPageControl;
		private System.Windows.Forms.TabPage tabPage1;
		private TVLabel tvLabel4;
		private TVLabel tvLabel3;
		private TVLabel tvLabel2;
		private TVLabel tvLabel1;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button FilterButton;
		public MAComponents.MAEditPanelCUOn ToCUEditPanel;
		public MAComponents.MAEditPanelCCOn ToCCEditPanel;
		public MAComponents.MAEditPanelCUOn FromCUEditPanel;
		public MAComponents.MAEditPanelCCOn FromCCEditPanel;
		private TVLabel tvLabel8;
		private TVLabel tvLabel7;
		private TVLabel tvLabel6;
		private TVLabel tvLabel5;
		private VarCom10.SharedImageList1 sharedImageList11;
		private System.Windows.Forms.ImageList BaseImageListSmall;
		private Burkovsky.Controls.TTntAction RepeatCostUnitAllocation;

		/// <summary>
		/// Stays null until SetState is called, so each handler checks it before use.
		/// </summary>
		protected CostUnitAllocationSessionDetailState mState = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TVCostUnitAllocationSessionDetailFrame()
		{
			// If InitializeComponent throws, the partly built controls are disposed here and the
			// exception still propagates to the caller.
			bool completed = false;
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				completed = true;
			}
			finally
			{
				if ( ! completed )
				{
					// Passing true here releases whatever InitializeComponent managed to create
					// before it threw.
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Call this before the user can interact with the frame; until then edits do not enable
		/// saving.
		/// </summary>
		public void SetState( CostUnitAllocationSessionDetailState state )
		{
			mState = state;
		}

		private void DisposeComponents()
		{
			// components is still null if InitializeComponent failed before creating the
			// container, which is why it is checked.
			if ( components != null ) 
			{
				components.Dispose();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The finally block makes sure base.Dispose runs even if disposing the designer
			// components throws.
			if ( disposing )
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostUnitAllocationSessionDetailFrame));
			this.PageControl1 = new VarCom10.TVPageControl();
			this.CostCentreSumsTabSheet = new System.Windows.Forms.TabPage();
			this.VCostUnitAllocationSessionSumListFrame1 = new VCostUnitAllocationSession.TVCostUnitAllocationSessionSumListFrame();
			this.FilterPageControl = new VarCom10.TVPageControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tvLabel8 = new VarCom10.TVLabel();
			this.tvLabel7 = new VarCom10.TVLabel();
			this.tvLabel6 = new VarCom10.TVLabel();
			this.tvLabel5 = new VarCom10.TVLabel();
			this.ToCUEditPanel = new MAComponents.MAEditPanelCUOn();
			this.ToCCEditPanel = new MAComponents.MAEditPanelCCOn();
			this.FromCUEditPanel = new MAComponents.MAEditPanelCUOn();
			this.FromCCEditPanel = new MAComponents.MAEditPanelCCOn();
			this.FilterButton = new System.Windows.Forms.Button();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VLabel1 = new VarCom10.TVLabel();
			this.VLabel2 = new VarCom10.TVLabel();
			this.VLabel3 = new VarCom10.TVLabel();
			this.VLabel4 = new VarCom10.TVLabel();
			this.VLabel5 = new VarCom10.TVLabel();
			this.VLabel8 = new VarCom10.TVLabel();
			this.VLabel9 = new VarCom10.TVLabel();
			this.VLabel6 = new VarCom10.TVLabel();
			this.VLabel10 = new VarCom10.TVLabel();
			this.VLabel11 = new VarCom10.TVLabel();
			this.VLabel7 = new VarCom10.TVLabel();
			this.isWithBookingVLabel = new VarCom10.TVLabel();
			this.isWithBookingVCheckBox = new VarCom10.TVCheckBox();
			this.YearsVComboBox = new VarCom10.TVComboBox();
			this.PeriodFromVComboBox = new VarCom10.TVComboBox();
			this.BelegVDateField = new VarCom10.TVDateField();
			this.ReferenceNoVEdit = new VarCom10.TVEdit();
			this.DescriptionVEdit = new VarCom10.TVEdit();
			this.NotesVMemo = new VarCom10.TVMemo();
			this.AreasVComboBox = new VarCom10.TVComboBox();
			this.CodeVEdit = new VarCom10.TVEdit();
			this.ComboBoxUmlageliste = new VarCom10.TVComboBox();
			this.ComboBoxToPeriod = new VarCom10.TVComboBox();
			this.VComboBoxPlanVariant = new VarCom10.TVComboBox();
			this.EntryTabSheet = new System.Windows.Forms.TabPage();
			this.VCostUnitAllocationSessionEntryListFrame1 = new VCostUnitAllocationSession.TVCostUnitAllocationSessionEntryListFrame();
			this.DetailTranslator = new VarCom10.TVTranslator();
			this.ActionList2 = new VarCom10.TTntActionList(this.components);
			this.ExecuteCostUnitAllocation = new Burkovsky.Controls.TTntAction();
			this.RepeatCostUnitAllocation = new Burkovsky.Controls.TTntAction();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.PageControl1.SuspendLayout();
			this.CostCentreSumsTabSheet.SuspendLayout();
			this.FilterPageControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.EntryTabSheet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList2)).BeginInit();
			this.SuspendLayout();
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.CostCentreSumsTabSheet;
			this.PageControl1.ActivePageIndex = 1;
			this.PageControl1.Controls.Add(this.DetailTabSheet);
			this.PageControl1.Controls.Add(this.CostCentreSumsTabSheet);
			this.PageControl1.Controls.Add(this.EntryTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(948, 518);
			this.PageControl1.TabIndex = 0;
			this.PageControl1.SelectedIndexChanged += new System.EventHandler(this.PageControl1Change);
			// 
			// CostCentreSumsTabSheet
			// 
			this.ActionList2.SetAction(this.CostCentreSumsTabSheet, null);
			this.CostCentreSumsTabSheet.Controls.Add(this.VCostUnitAllocationSessionSumListFrame1);
			this.CostCentreSumsTabSheet.Controls.Add(this.FilterPageControl);
			this.CostCentreSumsTabSheet.ImageIndex = 1;
			this.CostCentreSumsTabSheet.Location = new System.Drawing.Point(4, 22);
			this.CostCentreSumsTabSheet.Name = "CostCentreSumsTabSheet";
			this.CostCentreSumsTabSheet.Size = new System.Drawing.Size(940, 492);
			this.CostCentreSumsTabSheet.TabIndex = 1;
			this.CostCentreSumsTabSheet.Text = "Gesamtsummen pro Kostenstelle";
			// 
			// VCostUnitAllocationSessionSumListFrame1
			// 
			this.VCostUnitAllocationSessionSumListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostUnitAllocationSessionSumListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VCostUnitAllocationSessionSumListFrame1.Location = new System.Drawing.Point(0, 100);
			this.VCostUnitAllocationSessionSumListFrame1.Name = "VCostUnitAllocationSessionSumListFrame1";
			this.VCostUnitAllocationSessionSumListFrame1.Size = new System.Drawing.Size(940, 392);
			this.VCostUnitAllocationSessionSumListFrame1.TabIndex = 0;
			// 
			// FilterPageControl
			// 
			this.FilterPageControl.ActivePage = this.tabPage1;
			this.FilterPageControl.ActivePageIndex = 0;
			this.FilterPageControl.Controls.Add(this.tabPage1);
			this.FilterPageControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.FilterPageControl.ImageList = this.BaseImageListSmall;
			this.FilterPageControl.Location = new System.Drawing.Point(0, 0);
			this.FilterPageControl.Name = "FilterPageControl";
			this.FilterPageControl.SelectedIndex = 0;
			this.FilterPageControl.Size = new System.Drawing.Size(940, 100);
			this.FilterPageControl.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.ActionList2.SetAction(this.tabPage1, null);
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.tvLabel8);
			this.tabPage1.Controls.Add(this.tvLabel7);
			this.tabPage1.Controls.Add(this.tvLabel6);
			this.tabPage1.Controls.Add(this.tvLabel5);
			this.tabPage1.Controls.Add(this.ToCUEditPanel);
			this.tabPage1.Controls.Add(this.ToCCEditPanel);
			this.tabPage1.Controls.Add(this.FromCUEditPanel);
			this.tabPage1.Controls.Add(this.FromCCEditPanel);
			this.tabPage1.Controls.Add(this.FilterButton);
			this.tabPage1.ImageIndex = 13;
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(932, 73);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Allgemein";
			// 
			// tvLabel8
			// 
			this.tvLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel8.AutoTruncate = false;
			this.tvLabel8.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel8.CheckBox = null;
			this.tvLabel8.FocusControl = null;
			this.tvLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel8.Location = new System.Drawing.Point(367, 32);
			this.tvLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel8.Name = "tvLabel8";
			this.tvLabel8.Size = new System.Drawing.Size(53, 13);
			this.tvLabel8.TabIndex = 8;
			this.tvLabel8.Text = "Nach KTR";
			this.tvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tvLabel7
			// 
			this.tvLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel7.AutoTruncate = false;
			this.tvLabel7.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel7.CheckBox = null;
			this.tvLabel7.FocusControl = null;
			this.tvLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel7.Location = new System.Drawing.Point(368, 6);
			this.tvLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel7.Name = "tvLabel7";
			this.tvLabel7.Size = new System.Drawing.Size(52, 13);
			this.tvLabel7.TabIndex = 7;
			this.tvLabel7.Text = "Nach KST";
			this.tvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tvLabel6
			// 
			this.tvLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel6.AutoTruncate = false;
			this.tvLabel6.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel6.CheckBox = null;
			this.tvLabel6.FocusControl = null;
			this.tvLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel6.Location = new System.Drawing.Point(71, 32);
			this.tvLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel6.Name = "tvLabel6";
			this.tvLabel6.Size = new System.Drawing.Size(47, 13);
			this.tvLabel6.TabIndex = 6;
			this.tvLabel6.Text = "Von KTR";
			this.tvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tvLabel5
			// 
			this.tvLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel5.AutoTruncate = false;
			this.tvLabel5.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel5.CheckBox = null;
			this.tvLabel5.FocusControl = null;
			this.tvLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel5.Location = new System.Drawing.Point(72, 6);
			this.tvLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel5.Name = "tvLabel5";
			this.tvLabel5.Size = new System.Drawing.Size(46, 13);
			this.tvLabel5.TabIndex = 5;
			this.tvLabel5.Text = "Von KST";
			this.tvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToCUEditPanel
			// 
			this.ToCUEditPanel.Bitmap = null;
			this.ToCUEditPanel.Company = null;
			this.ToCUEditPanel.CostUnit = null;
			this.ToCUEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToCUEditPanel.Location = new System.Drawing.Point(429, 32);
			this.ToCUEditPanel.MaxLength = 32767;
			this.ToCUEditPanel.Name = "ToCUEditPanel";
			this.ToCUEditPanel.Required = false;
			this.ToCUEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ToCUEditPanel.Size = new System.Drawing.Size(112, 20);
			this.ToCUEditPanel.TabIndex = 4;
			this.ToCUEditPanel.OnPanelExit += new PanelExitEventHandler(this.SearchEditPanel_OnPanelExit);
			// 
			// ToCCEditPanel
			// 
			this.ToCCEditPanel.Bitmap = null;
			this.ToCCEditPanel.Company = null;
			this.ToCCEditPanel.CostCentre = null;
			this.ToCCEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToCCEditPanel.Location = new System.Drawing.Point(429, 6);
			this.ToCCEditPanel.MaxLength = 32767;
			this.ToCCEditPanel.Name = "ToCCEditPanel";
			this.ToCCEditPanel.Required = false;
			this.ToCCEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ToCCEditPanel.Size = new System.Drawing.Size(112, 20);
			this.ToCCEditPanel.TabIndex = 3;
			this.ToCCEditPanel.OnPanelExit += new PanelExitEventHandler(this.SearchEditPanel_OnPanelExit);
			// 
			// FromCUEditPanel
			// 
			this.FromCUEditPanel.Bitmap = null;
			this.FromCUEditPanel.Company = null;
			this.FromCUEditPanel.CostUnit = null;
			this.FromCUEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FromCUEditPanel.Location = new System.Drawing.Point(121, 32);
			this.FromCUEditPanel.MaxLength = 32767;
			this.FromCUEditPanel.Name = "FromCUEditPanel";
			this.FromCUEditPanel.Required = false;
			this.FromCUEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FromCUEditPanel.Size = new System.Drawing.Size(112, 20);
			this.FromCUEditPanel.TabIndex = 2;
			this.FromCUEditPanel.OnPanelExit += new PanelExitEventHandler(this.SearchEditPanel_OnPanelExit);
			// 
			// FromCCEditPanel
			// 
			this.FromCCEditPanel.Bitmap = null;
			this.FromCCEditPanel.Company = null;
			this.FromCCEditPanel.CostCentre = null;
			this.FromCCEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FromCCEditPanel.Location = new System.Drawing.Point(121, 6);
			this.FromCCEditPanel.MaxLength = 32767;
			this.FromCCEditPanel.Name = "FromCCEditPanel";
			this.FromCCEditPanel.Required = false;
			this.FromCCEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FromCCEditPanel.Size = new System.Drawing.Size(112, 20);
			this.FromCCEditPanel.TabIndex = 1;
			this.FromCCEditPanel.OnPanelExit += new PanelExitEventHandler(this.SearchEditPanel_OnPanelExit);
			// 
			// FilterButton
			// 
			this.ActionList2.SetAction(this.FilterButton, null);
			this.FilterButton.Location = new System.Drawing.Point(596, 32);
			this.FilterButton.Name = "FilterButton";
			this.FilterButton.Size = new System.Drawing.Size(67, 23);
			this.FilterButton.TabIndex = 0;
			this.FilterButton.Text = "ausführen";
			this.FilterButton.UseVisualStyleBackColor = true;
			this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
			// 
			// DetailTabSheet
			// 
			this.ActionList2.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Controls.Add(this.VLabel1);
			this.DetailTabSheet.Controls.Add(this.VLabel2);
			this.DetailTabSheet.Controls.Add(this.VLabel3);
			this.DetailTabSheet.Controls.Add(this.VLabel4);
			this.DetailTabSheet.Controls.Add(this.VLabel5);
			this.DetailTabSheet.Controls.Add(this.VLabel8);
			this.DetailTabSheet.Controls.Add(this.VLabel9);
			this.DetailTabSheet.Controls.Add(this.VLabel6);
			this.DetailTabSheet.Controls.Add(this.VLabel10);
			this.DetailTabSheet.Controls.Add(this.VLabel11);
			this.DetailTabSheet.Controls.Add(this.VLabel7);
			this.DetailTabSheet.Controls.Add(this.isWithBookingVLabel);
			this.DetailTabSheet.Controls.Add(this.YearsVComboBox);
			this.DetailTabSheet.Controls.Add(this.PeriodFromVComboBox);
			this.DetailTabSheet.Controls.Add(this.BelegVDateField);
			this.DetailTabSheet.Controls.Add(this.ReferenceNoVEdit);
			this.DetailTabSheet.Controls.Add(this.DescriptionVEdit);
			this.DetailTabSheet.Controls.Add(this.NotesVMemo);
			this.DetailTabSheet.Controls.Add(this.AreasVComboBox);
			this.DetailTabSheet.Controls.Add(this.CodeVEdit);
			this.DetailTabSheet.Controls.Add(this.ComboBoxUmlageliste);
			this.DetailTabSheet.Controls.Add(this.ComboBoxToPeriod);
			this.DetailTabSheet.Controls.Add(this.VComboBoxPlanVariant);
			this.DetailTabSheet.Controls.Add(this.isWithBookingVCheckBox);
			this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(940, 492);
			this.DetailTabSheet.TabIndex = 0;
			this.DetailTabSheet.Text = "Details";
			// 
			// VLabel1
			// 
			this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel1.AutoTruncate = true;
			this.VLabel1.BackColor = System.Drawing.Color.Transparent;
			this.VLabel1.CheckBox = null;
			this.VLabel1.FocusControl = null;
			this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel1.Location = new System.Drawing.Point(104, 66);
			this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel1.Name = "VLabel1";
			this.VLabel1.Size = new System.Drawing.Size(74, 13);
			this.VLabel1.TabIndex = 0;
			this.VLabel1.Text = "Geschäftsjahr";
			this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel2
			// 
			this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel2.AutoTruncate = true;
			this.VLabel2.BackColor = System.Drawing.Color.Transparent;
			this.VLabel2.CheckBox = null;
			this.VLabel2.FocusControl = null;
			this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel2.Location = new System.Drawing.Point(114, 88);
			this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel2.Name = "VLabel2";
			this.VLabel2.Size = new System.Drawing.Size(64, 13);
			this.VLabel2.TabIndex = 1;
			this.VLabel2.Text = "Von Periode";
			this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel3
			// 
			this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel3.AutoTruncate = true;
			this.VLabel3.BackColor = System.Drawing.Color.Transparent;
			this.VLabel3.CheckBox = null;
			this.VLabel3.FocusControl = null;
			this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel3.Location = new System.Drawing.Point(95, 156);
			this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel3.Name = "VLabel3";
			this.VLabel3.Size = new System.Drawing.Size(83, 13);
			this.VLabel3.TabIndex = 2;
			this.VLabel3.Text = "Buchungsdatum";
			this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel4
			// 
			this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel4.AutoTruncate = true;
			this.VLabel4.BackColor = System.Drawing.Color.Transparent;
			this.VLabel4.CheckBox = null;
			this.VLabel4.FocusControl = null;
			this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel4.Location = new System.Drawing.Point(107, 178);
			this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel4.Name = "VLabel4";
			this.VLabel4.Size = new System.Drawing.Size(71, 13);
			this.VLabel4.TabIndex = 3;
			this.VLabel4.Text = "Belegnummer";
			this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel5
			// 
			this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel5.AutoTruncate = true;
			this.VLabel5.BackColor = System.Drawing.Color.Transparent;
			this.VLabel5.CheckBox = null;
			this.VLabel5.FocusControl = null;
			this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel5.Location = new System.Drawing.Point(105, 199);
			this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel5.Name = "VLabel5";
			this.VLabel5.Size = new System.Drawing.Size(73, 13);
			this.VLabel5.TabIndex = 4;
			this.VLabel5.Text = "Buchungstext";
			this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel8
			// 
			this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel8.AutoTruncate = true;
			this.VLabel8.BackColor = System.Drawing.Color.Transparent;
			this.VLabel8.CheckBox = null;
			this.VLabel8.FocusControl = null;
			this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel8.Location = new System.Drawing.Point(103, 123);
			this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel8.Name = "VLabel8";
			this.VLabel8.Size = new System.Drawing.Size(75, 13);
			this.VLabel8.TabIndex = 5;
			this.VLabel8.Text = "Kostenbereich";
			this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel9
			// 
			this.VLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel9.AutoTruncate = true;
			this.VLabel9.BackColor = System.Drawing.Color.Transparent;
			this.VLabel9.CheckBox = null;
			this.VLabel9.FocusControl = null;
			this.VLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel9.Location = new System.Drawing.Point(146, 14);
			this.VLabel9.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel9.Name = "VLabel9";
			this.VLabel9.Size = new System.Drawing.Size(32, 13);
			this.VLabel9.TabIndex = 6;
			this.VLabel9.Text = "Code";
			this.VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel6
			// 
			this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel6.AutoTruncate = true;
			this.VLabel6.BackColor = System.Drawing.Color.Transparent;
			this.VLabel6.CheckBox = null;
			this.VLabel6.FocusControl = null;
			this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel6.Location = new System.Drawing.Point(111, 34);
			this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel6.Name = "VLabel6";
			this.VLabel6.Size = new System.Drawing.Size(67, 13);
			this.VLabel6.TabIndex = 7;
			this.VLabel6.Text = "Umlagenliste";
			this.VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel10
			// 
			this.VLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel10.AutoTruncate = true;
			this.VLabel10.BackColor = System.Drawing.Color.Transparent;
			this.VLabel10.CheckBox = null;
			this.VLabel10.FocusControl = null;
			this.VLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel10.Location = new System.Drawing.Point(406, 88);
			this.VLabel10.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel10.Name = "VLabel10";
			this.VLabel10.Size = new System.Drawing.Size(59, 13);
			this.VLabel10.TabIndex = 8;
			this.VLabel10.Text = "Bis Periode";
			this.VLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.VLabel10.Visible = false;
			// 
			// VLabel11
			// 
			this.VLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel11.AutoTruncate = true;
			this.VLabel11.BackColor = System.Drawing.Color.Transparent;
			this.VLabel11.CheckBox = null;
			this.VLabel11.FocusControl = null;
			this.VLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel11.Location = new System.Drawing.Point(398, 123);
			this.VLabel11.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel11.Name = "VLabel11";
			this.VLabel11.Size = new System.Drawing.Size(67, 13);
			this.VLabel11.TabIndex = 9;
			this.VLabel11.Text = "Planvariante";
			this.VLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel7
			// 
			this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel7.AutoTruncate = true;
			this.VLabel7.BackColor = System.Drawing.Color.Transparent;
			this.VLabel7.CheckBox = null;
			this.VLabel7.FocusControl = null;
			this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel7.Location = new System.Drawing.Point(135, 220);
			this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel7.Name = "VLabel7";
			this.VLabel7.Size = new System.Drawing.Size(43, 13);
			this.VLabel7.TabIndex = 10;
			this.VLabel7.Text = "Notizen";
			this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isWithBookingVLabel
			// 
			this.isWithBookingVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.isWithBookingVLabel.AutoTruncate = true;
			this.isWithBookingVLabel.BackColor = System.Drawing.Color.Transparent;
			this.isWithBookingVLabel.CheckBox = this.isWithBookingVCheckBox;
			this.isWithBookingVLabel.FocusControl = this.isWithBookingVCheckBox;
			this.isWithBookingVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.isWithBookingVLabel.Location = new System.Drawing.Point(423, 156);
			this.isWithBookingVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.isWithBookingVLabel.Name = "isWithBookingVLabel";
			this.isWithBookingVLabel.Size = new System.Drawing.Size(42, 13);
			this.isWithBookingVLabel.TabIndex = 11;
			this.isWithBookingVLabel.Text = "Buchen";
			this.isWithBookingVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isWithBookingVCheckBox
			// 
			this.ActionList2.SetAction(this.isWithBookingVCheckBox, null);
			this.isWithBookingVCheckBox.Location = new System.Drawing.Point(474, 154);
			this.isWithBookingVCheckBox.Name = "isWithBookingVCheckBox";
			this.isWithBookingVCheckBox.Size = new System.Drawing.Size(25, 17);
			this.isWithBookingVCheckBox.TabIndex = 11;
			this.isWithBookingVCheckBox.VLabel = this.isWithBookingVLabel;
			// 
			// YearsVComboBox
			// 
			this.YearsVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.YearsVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.YearsVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.YearsVComboBox.Delimiter = '|';
			this.YearsVComboBox.DropDownColumns = 1;
			this.YearsVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.YearsVComboBox.ItemHeight = 13;
			this.YearsVComboBox.ItemIndex = -1;
			this.YearsVComboBox.LicenseCode = null;
			this.YearsVComboBox.Location = new System.Drawing.Point(186, 62);
			this.YearsVComboBox.Name = "YearsVComboBox";
			this.YearsVComboBox.Required = false;
			this.YearsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.YearsVComboBox.Size = new System.Drawing.Size(145, 21);
			this.YearsVComboBox.TabIndex = 2;
			this.YearsVComboBox.VItems = null;
			this.YearsVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearsVComboBoxChange);
			// 
			// PeriodFromVComboBox
			// 
			this.PeriodFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PeriodFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PeriodFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PeriodFromVComboBox.Delimiter = '|';
			this.PeriodFromVComboBox.DropDownColumns = 1;
			this.PeriodFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodFromVComboBox.ItemHeight = 13;
			this.PeriodFromVComboBox.ItemIndex = -1;
			this.PeriodFromVComboBox.LicenseCode = null;
			this.PeriodFromVComboBox.Location = new System.Drawing.Point(186, 84);
			this.PeriodFromVComboBox.Name = "PeriodFromVComboBox";
			this.PeriodFromVComboBox.Required = false;
			this.PeriodFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodFromVComboBox.Size = new System.Drawing.Size(145, 21);
			this.PeriodFromVComboBox.TabIndex = 3;
			this.PeriodFromVComboBox.VItems = null;
			this.PeriodFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodFromVComboBoxChange);
			// 
			// BelegVDateField
			// 
			this.BelegVDateField.Location = new System.Drawing.Point(186, 153);
			this.BelegVDateField.Name = "BelegVDateField";
			this.BelegVDateField.Required = false;
			this.BelegVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BelegVDateField.Size = new System.Drawing.Size(99, 21);
			this.BelegVDateField.TabIndex = 6;
			this.BelegVDateField.TextChanged += new System.EventHandler(this.DataChange);
			// 
			// ReferenceNoVEdit
			// 
			this.ReferenceNoVEdit.Location = new System.Drawing.Point(186, 175);
			this.ReferenceNoVEdit.Name = "ReferenceNoVEdit";
			this.ReferenceNoVEdit.Required = false;
			this.ReferenceNoVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNoVEdit.Size = new System.Drawing.Size(146, 21);
			this.ReferenceNoVEdit.TabIndex = 7;
			this.ReferenceNoVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// 
			// DescriptionVEdit
			// 
			this.DescriptionVEdit.Location = new System.Drawing.Point(186, 197);
			this.DescriptionVEdit.Name = "DescriptionVEdit";
			this.DescriptionVEdit.Required = false;
			this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DescriptionVEdit.Size = new System.Drawing.Size(146, 21);
			this.DescriptionVEdit.TabIndex = 8;
			this.DescriptionVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// 
			// NotesVMemo
			// 
			this.NotesVMemo.Location = new System.Drawing.Point(186, 219);
			this.NotesVMemo.MaxLines = -1;
			this.NotesVMemo.Multiline = true;
			this.NotesVMemo.Name = "NotesVMemo";
			this.NotesVMemo.Required = false;
			this.NotesVMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NotesVMemo.Size = new System.Drawing.Size(362, 49);
			this.NotesVMemo.TabIndex = 9;
			this.NotesVMemo.WordWrap = false;
			this.NotesVMemo.TextChanged += new System.EventHandler(this.DataChange);
			// 
			// AreasVComboBox
			// 
			this.AreasVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.AreasVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AreasVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.AreasVComboBox.Delimiter = '|';
			this.AreasVComboBox.DropDownColumns = 1;
			this.AreasVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AreasVComboBox.ItemHeight = 13;
			this.AreasVComboBox.ItemIndex = -1;
			this.AreasVComboBox.LicenseCode = null;
			this.AreasVComboBox.Location = new System.Drawing.Point(186, 119);
			this.AreasVComboBox.Name = "AreasVComboBox";
			this.AreasVComboBox.Required = false;
			this.AreasVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AreasVComboBox.Size = new System.Drawing.Size(145, 21);
			this.AreasVComboBox.TabIndex = 5;
			this.AreasVComboBox.VItems = null;
			this.AreasVComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreasVComboBoxChange);
			// 
			// CodeVEdit
			// 
			this.CodeVEdit.Location = new System.Drawing.Point(186, 10);
			this.CodeVEdit.Name = "CodeVEdit";
			this.CodeVEdit.Required = true;
			this.CodeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CodeVEdit.Size = new System.Drawing.Size(121, 21);
			this.CodeVEdit.TabIndex = 0;
			this.CodeVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// 
			// ComboBoxUmlageliste
			// 
			this.ComboBoxUmlageliste.AdditionalColor = System.Drawing.SystemColors.Info;
			this.ComboBoxUmlageliste.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ComboBoxUmlageliste.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ComboBoxUmlageliste.Delimiter = '|';
			this.ComboBoxUmlageliste.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ComboBoxUmlageliste.DropDownColumns = 2;
			this.ComboBoxUmlageliste.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxUmlageliste.ItemHeight = 13;
			this.ComboBoxUmlageliste.ItemIndex = -1;
			this.ComboBoxUmlageliste.LicenseCode = null;
			this.ComboBoxUmlageliste.Location = new System.Drawing.Point(186, 32);
			this.ComboBoxUmlageliste.Name = "ComboBoxUmlageliste";
			this.ComboBoxUmlageliste.Required = true;
			this.ComboBoxUmlageliste.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ComboBoxUmlageliste.Size = new System.Drawing.Size(145, 19);
			this.ComboBoxUmlageliste.TabIndex = 1;
			this.ComboBoxUmlageliste.VItems = null;
			this.ComboBoxUmlageliste.SelectionChangeCommitted += new System.EventHandler(this.DataChange);
			// 
			// ComboBoxToPeriod
			// 
			this.ComboBoxToPeriod.AdditionalColor = System.Drawing.SystemColors.Info;
			this.ComboBoxToPeriod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ComboBoxToPeriod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ComboBoxToPeriod.Delimiter = '|';
			this.ComboBoxToPeriod.DropDownColumns = 1;
			this.ComboBoxToPeriod.Enabled = false;
			this.ComboBoxToPeriod.ItemHeight = 13;
			this.ComboBoxToPeriod.ItemIndex = -1;
			this.ComboBoxToPeriod.LicenseCode = null;
			this.ComboBoxToPeriod.Location = new System.Drawing.Point(473, 84);
			this.ComboBoxToPeriod.Name = "ComboBoxToPeriod";
			this.ComboBoxToPeriod.Required = false;
			this.ComboBoxToPeriod.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ComboBoxToPeriod.Size = new System.Drawing.Size(145, 21);
			this.ComboBoxToPeriod.TabIndex = 4;
			this.ComboBoxToPeriod.Visible = false;
			this.ComboBoxToPeriod.VItems = null;
			// 
			// VComboBoxPlanVariant
			// 
			this.VComboBoxPlanVariant.AdditionalColor = System.Drawing.SystemColors.Info;
			this.VComboBoxPlanVariant.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.VComboBoxPlanVariant.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.VComboBoxPlanVariant.Delimiter = '|';
			this.VComboBoxPlanVariant.DropDownColumns = 1;
			this.VComboBoxPlanVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VComboBoxPlanVariant.ItemHeight = 13;
			this.VComboBoxPlanVariant.ItemIndex = -1;
			this.VComboBoxPlanVariant.LicenseCode = null;
			this.VComboBoxPlanVariant.Location = new System.Drawing.Point(473, 119);
			this.VComboBoxPlanVariant.Name = "VComboBoxPlanVariant";
			this.VComboBoxPlanVariant.Required = false;
			this.VComboBoxPlanVariant.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VComboBoxPlanVariant.Size = new System.Drawing.Size(145, 21);
			this.VComboBoxPlanVariant.TabIndex = 10;
			this.VComboBoxPlanVariant.VItems = null;
			this.VComboBoxPlanVariant.SelectionChangeCommitted += new System.EventHandler(this.DataChange);
			// 
			// EntryTabSheet
			// 
			this.ActionList2.SetAction(this.EntryTabSheet, null);
			this.EntryTabSheet.Controls.Add(this.VCostUnitAllocationSessionEntryListFrame1);
			this.EntryTabSheet.ImageIndex = 2;
			this.EntryTabSheet.Location = new System.Drawing.Point(4, 22);
			this.EntryTabSheet.Name = "EntryTabSheet";
			this.EntryTabSheet.Size = new System.Drawing.Size(940, 492);
			this.EntryTabSheet.TabIndex = 2;
			this.EntryTabSheet.Text = "Be-/Entlastungen Buchungen pro Kostenstelle";
			// 
			// VCostUnitAllocationSessionEntryListFrame1
			// 
			this.VCostUnitAllocationSessionEntryListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostUnitAllocationSessionEntryListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VCostUnitAllocationSessionEntryListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VCostUnitAllocationSessionEntryListFrame1.Name = "VCostUnitAllocationSessionEntryListFrame1";
			this.VCostUnitAllocationSessionEntryListFrame1.Size = new System.Drawing.Size(940, 492);
			this.VCostUnitAllocationSessionEntryListFrame1.TabIndex = 0;
			// 
			// DetailTranslator
			// 
			this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
			this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTranslator.DifferentParent = null;
			this.DetailTranslator.Location = new System.Drawing.Point(6, 22);
			this.DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.Module = "CostUnitAllocationSession";
			this.DetailTranslator.Name = "DetailTranslator";
			this.DetailTranslator.ParentControl = this;
			this.DetailTranslator.Size = new System.Drawing.Size(26, 26);
			this.DetailTranslator.TabIndex = 1;
			// 
			// ActionList2
			// 
			this.ActionList2.ActionImages = null;
			this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
			this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList2.Location = new System.Drawing.Point(26, 76);
			this.ActionList2.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList2.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList2.Name = "ActionList2";
			this.ActionList2.Size = new System.Drawing.Size(26, 26);
			this.ActionList2.TabIndex = 2;
			this.ActionList2.Visible = false;
			// 
			// ExecuteCostUnitAllocation
			// 
			this.ExecuteCostUnitAllocation.Category = "";
			this.ExecuteCostUnitAllocation.Checked = false;
			this.ExecuteCostUnitAllocation.ID = "";
			this.ExecuteCostUnitAllocation.ImageIndex = 92;
			this.ExecuteCostUnitAllocation.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ExecuteCostUnitAllocation.Text = "Execute ";
			this.ExecuteCostUnitAllocation.ToolTipText = "Bewertung durchführen";
			this.ExecuteCostUnitAllocation.Execute += new System.EventHandler(this.ExecuteCostUnitAllocationExecute);
			// 
			// RepeatCostUnitAllocation
			// 
			this.RepeatCostUnitAllocation.Category = "";
			this.RepeatCostUnitAllocation.Checked = false;
			this.RepeatCostUnitAllocation.ID = "";
			this.RepeatCostUnitAllocation.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.RepeatCostUnitAllocation.Text = "Action1";
			this.RepeatCostUnitAllocation.ToolTipText = "";
			// 
			// TVCostUnitAllocationSessionDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PageControl1);
			this.Controls.Add(this.DetailTranslator);
			this.Controls.Add(this.ActionList2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVCostUnitAllocationSessionDetailFrame";
			this.Size = new System.Drawing.Size(948, 518);
			this.PageControl1.ResumeLayout(false);
			this.CostCentreSumsTabSheet.ResumeLayout(false);
			this.FilterPageControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.DetailTabSheet.ResumeLayout(false);
			this.DetailTabSheet.PerformLayout();
			this.EntryTabSheet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ExecuteCostUnitAllocationExecute(Object Sender, EventArgs e)
		{
			// The execute action reaches the state only after SetState has run; before that, a
			// click does nothing.
			if ( mState != null )
				mState.ExecuteCostUnitAllocationSession();
		}
		/// <summary>
		/// The area change is passed to the state before saving is enabled, so the dependent values
		/// are updated first.
		/// </summary>
		private void AreasVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if ( mState != null )
			{
				mState.AreaTypeChanged();
				DataChange( Sender, e );
			}
		}
		private void DataChange(Object Sender, System.EventArgs e)
		{
			// Every text field, the date field, and the list and plan variant combos land here, so
			// any edit to them enables saving without further checks.
			if ( mState != null )
				mState.EnableSave();
		}
		/// <summary>
		/// Unlike the text fields, a period or year change does not enable saving here; any such
		/// step is left to the state.
		/// </summary>
		private void PeriodFromVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if ( mState != null )
				mState.PeriodChanged();
		}
		private void YearsVComboBoxChange(Object Sender, System.EventArgs e)
		{
			// Like period changes, year changes go only to the state.
			if ( mState != null )
				mState.YearChanged();
		}
		/// <summary>
		/// This is wired to SelectedIndexChanged, so it runs after the new tab is already selected.
		/// </summary>
		private void PageControl1Change(Object Sender, System.EventArgs e)
		{
			if ( mState != null )
				mState.PageControlChanging();
		}
		private void FilterButton_Click(object sender, EventArgs e)
		{
			// The sums filter runs only on this click; leaving a range panel just marks the
			// button.
			if ( mState != null )
				mState.FilterClick();
		}
		/// <summary>
		/// This is shared by the four cost-centre and cost-unit range panels. The filter button is
		/// only flagged when the panel's value actually changed.
		/// </summary>
		private void SearchEditPanel_OnPanelExit(object sender)
		{
			TVEditPanel editPanel = null;
			if ( mState != null )
			{
				editPanel = sender as TVEditPanel;
				// The panel reports whether its value changed, so leaving a panel without a change
				// leaves the button as it was.
				if ( editPanel.IsChanged() )
					mState.FilterButtonGreen();
			}
		}
	}
}
