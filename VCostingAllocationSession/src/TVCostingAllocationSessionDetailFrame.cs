/*
 * Builds a three-tab editor for one cost allocation session: a details tab with input fields, a
 * tab holding the cost-centre sums list frame, and a tab holding the entry list frame under a
 * from/to cost-centre filter strip. InitializeComponent creates the controls and hooks their
 * events to the private handlers below. Each handler checks mState and then passes the event on to
 * CostingAllocationSessionDetailState, so the frame holds no session logic of its own. Callers
 * construct the frame and then call SetState. The controls are public fields, so code outside the
 * frame can read and fill them directly.
 */
using System;
using System.Drawing;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using MAComponents;
using VarCom10;
using VFrameworkComponents;
using VCostingHelper;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using ForwardSoftware.Windows.Forms;

namespace VCostingAllocationSession {
	/// <summary>
	/// Detail frame for one allocation run. Every handler forwards to mState and does nothing until
	/// SetState has been called.
	/// </summary>
	public class TVCostingAllocationSessionDetailFrame : VarCom10.ImageListUserControl {
		public VarCom10.TVTranslator DetailTranslator;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public VarCom10.TVLabel VLabel1;
		public VarCom10.TVLabel VLabel2;
		public VarCom10.TVLabel VLabel3;
		public VarCom10.TVLabel VLabel4;
		public VarCom10.TVLabel VLabel5;
		public VarCom10.TVLabel VLabel6;
		public VarCom10.TVLabel VLabel7;
		public VarCom10.TVLabel VLabel8;
		public VarCom10.TVLabel VLabel9;
		public VarCom10.TVLabel PlanLabel;
		public VarCom10.TVComboBox YearsVComboBox;
		public VarCom10.TVComboBox PeriodVComboBox;
		public VarCom10.TVDateField BelegVDateField;
		public VarCom10.TVEdit ReferenceNoVEdit;
		public VarCom10.TVEdit DescriptionVEdit;
		public VarCom10.TVNumberField IterationVNumberField;
		public VarCom10.TVMemo NotesVMemo;
		public VarCom10.TVEdit CodeVEdit;
		public VarCom10.TVComboBox AreasVComboBox;
		public VarCom10.TVComboBox VComboBoxPlanVariant;
		public System.Windows.Forms.TabPage CostCentreSumsTabSheet;
		public TVCostingAllocationSessionCCSumListFrame VCostingAllocationSessionCCSumListFrame1;
		public System.Windows.Forms.TabPage EntryTabSheet;
		public TVCostingAllocationSessionEntryListFrame VCostingAllocationSessionEntryListFrame1;
		
		public VarCom10.TVLabel isWithBookingVLabel;
		public VarCom10.TVCheckBox isWithBookingVCheckBox;
		public VarCom10.TVPageControl FilterPageControl;
		private System.Windows.Forms.TabPage tabPage1;
		private VarCom10.TVLabel tvLabel8;
		private VarCom10.TVLabel tvLabel7;
		private VarCom10.TVLabel tvLabel6;
		private VarCom10.TVLabel tvLabel5;
		public System.Windows.Forms.Button FilterButton;
		public MAComponents.MAEditPanelCCOn ToCC2EditPanel;
		public MAComponents.MAEditPanelCCOn FromCC2EditPanel;
		public MAComponents.MAEditPanelCCOn ToCCEditPanel;
		public MAComponents.MAEditPanelCCOn FromCCEditPanel;
		public VarCom10.TTntActionList ActionList2;
		/// <summary>
		/// Null from construction until SetState. Every handler tests it before use, so while it is
		/// null all control events do nothing.
		/// </summary>
		public CostingAllocationSessionDetailState mState;

		/// <summary>
		/// If InitializeComponent throws, the components created so far are disposed and the
		/// exception still propagates to the caller.
		/// </summary>
		public TVCostingAllocationSessionDetailFrame() : base() {
			bool initializerExited = false;
			try {
				InitializeComponent();
				// Reached only when InitializeComponent returns normally. An exception skips this
				// line and leaves the flag false for the finally block.
				initializerExited = true;
			}
			finally {
				if(!initializerExited) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Until this is called, every event raised by the controls, including any fired during
		/// InitializeComponent, is ignored.
		/// </summary>
		public void SetState(CostingAllocationSessionDetailState state) {
			mState = state;
		}

		/// <summary>
		/// Shared image source. BaseImageListSmall is created from it and serves both as the action
		/// images of ActionList2 and as the tab icons of FilterPageControl.
		/// </summary>
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		/// <summary>
		/// Container handed to ActionList2, sharedImageList11 and NewImageList when they are
		/// created, and disposed by DisposeComponents.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Called only from Dispose(true), and it does nothing when components is null.
		/// </summary>
		private void DisposeComponents() {
			if(components != null) {
				System.IDisposable disposable = components;
				if(disposable != null) {
					disposable.Dispose();
				}
			}
		}

		// NOTE: The following procedure is required by the Forward Software for Windows Forms designer.
		// It can be modified using the Forward Software for Windows Forms designer.
		// Do not modify it using the code editor.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = null;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingAllocationSessionDetailFrame));
			this.DetailTranslator = new VarCom10.TVTranslator();
			this.ActionList2 = new VarCom10.TTntActionList(this.components);
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)this.sharedImageList11).NewImageList(this.components,((VarCom10.SharedImageList1)(object)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.EntryTabSheet = new System.Windows.Forms.TabPage();
			this.VCostingAllocationSessionEntryListFrame1 = new TVCostingAllocationSessionEntryListFrame();
			this.FilterPageControl = new VarCom10.TVPageControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.ToCC2EditPanel = new MAComponents.MAEditPanelCCOn();
			this.FromCC2EditPanel = new MAComponents.MAEditPanelCCOn();
			this.ToCCEditPanel = new MAComponents.MAEditPanelCCOn();
			this.FromCCEditPanel = new MAComponents.MAEditPanelCCOn();
			this.tvLabel8 = new VarCom10.TVLabel();
			this.tvLabel7 = new VarCom10.TVLabel();
			this.tvLabel6 = new VarCom10.TVLabel();
			this.tvLabel5 = new VarCom10.TVLabel();
			this.FilterButton = new System.Windows.Forms.Button();
			this.CostCentreSumsTabSheet = new System.Windows.Forms.TabPage();
			this.VCostingAllocationSessionCCSumListFrame1 = new TVCostingAllocationSessionCCSumListFrame();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.isWithBookingVLabel = new VarCom10.TVLabel();
			this.isWithBookingVCheckBox = new VarCom10.TVCheckBox();
			this.VLabel1 = new VarCom10.TVLabel();
			this.VLabel2 = new VarCom10.TVLabel();
			this.VLabel3 = new VarCom10.TVLabel();
			this.VLabel4 = new VarCom10.TVLabel();
			this.VLabel5 = new VarCom10.TVLabel();
			this.VLabel6 = new VarCom10.TVLabel();
			this.VLabel7 = new VarCom10.TVLabel();
			this.VLabel8 = new VarCom10.TVLabel();
			this.VLabel9 = new VarCom10.TVLabel();
			this.PlanLabel = new VarCom10.TVLabel();
			this.YearsVComboBox = new VarCom10.TVComboBox();
			this.PeriodVComboBox = new VarCom10.TVComboBox();
			this.BelegVDateField = new VarCom10.TVDateField();
			this.ReferenceNoVEdit = new VarCom10.TVEdit();
			this.DescriptionVEdit = new VarCom10.TVEdit();
			this.IterationVNumberField = new VarCom10.TVNumberField();
			this.NotesVMemo = new VarCom10.TVMemo();
			this.CodeVEdit = new VarCom10.TVEdit();
			this.AreasVComboBox = new VarCom10.TVComboBox();
			this.VComboBoxPlanVariant = new VarCom10.TVComboBox();
			this.PageControl1 = new VarCom10.TVPageControl();
			((System.ComponentModel.ISupportInitialize)this.DetailTranslator).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ActionList2).BeginInit();
			this.EntryTabSheet.SuspendLayout();
			this.FilterPageControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.CostCentreSumsTabSheet.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.SuspendLayout();
			// DetailTranslator
			this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
			this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTranslator.DifferentParent = null;
			this.DetailTranslator.Location = new System.Drawing.Point(8,8);
			this.DetailTranslator.MaximumSize = new System.Drawing.Size(26,26);
			this.DetailTranslator.MinimumSize = new System.Drawing.Size(26,26);
			this.DetailTranslator.Module = "CostingAllocationSession";
			this.DetailTranslator.Name = "DetailTranslator";
			this.DetailTranslator.ParentControl = this;
			this.DetailTranslator.Size = new System.Drawing.Size(26,26);
			this.DetailTranslator.TabIndex = 1;
			// ActionList2
			this.ActionList2.ActionImages = this.BaseImageListSmall;
			this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
			this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList2.Location = new System.Drawing.Point(230,32722);
			this.ActionList2.MaximumSize = new System.Drawing.Size(26,26);
			this.ActionList2.MinimumSize = new System.Drawing.Size(26,26);
			this.ActionList2.Name = "ActionList2";
			this.ActionList2.Size = new System.Drawing.Size(26,26);
			this.ActionList2.TabIndex = 2;
			this.ActionList2.Visible = false;
			this.ActionList2.SetAction(this.EntryTabSheet,null);
			// EntryTabSheet
			this.EntryTabSheet.Controls.Add(this.VCostingAllocationSessionEntryListFrame1);
			this.EntryTabSheet.Controls.Add(this.FilterPageControl);
			this.EntryTabSheet.ImageIndex = 2;
			this.EntryTabSheet.Location = new System.Drawing.Point(4,22);
			this.EntryTabSheet.Name = "EntryTabSheet";
			this.EntryTabSheet.Size = new System.Drawing.Size(1098,374);
			this.EntryTabSheet.TabIndex = 2;
			this.EntryTabSheet.Text = "Be-/Entlastungen Buchungen pro Kostenstelle";
			// VCostingAllocationSessionEntryListFrame1
			this.VCostingAllocationSessionEntryListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingAllocationSessionEntryListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VCostingAllocationSessionEntryListFrame1.Location = new System.Drawing.Point(0,100);
			this.VCostingAllocationSessionEntryListFrame1.Name = "VCostingAllocationSessionEntryListFrame1";
			this.VCostingAllocationSessionEntryListFrame1.Size = new System.Drawing.Size(1098,274);
			this.VCostingAllocationSessionEntryListFrame1.TabIndex = 0;
			// FilterPageControl
			this.FilterPageControl.ActivePage = this.tabPage1;
			this.FilterPageControl.ActivePageIndex = 0;
			this.FilterPageControl.Controls.Add(this.tabPage1);
			this.FilterPageControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.FilterPageControl.ImageList = this.BaseImageListSmall;
			this.FilterPageControl.Location = new System.Drawing.Point(0,0);
			this.FilterPageControl.Name = "FilterPageControl";
			this.FilterPageControl.SelectedIndex = 0;
			this.FilterPageControl.Size = new System.Drawing.Size(1098,100);
			this.FilterPageControl.TabIndex = 2;
			this.ActionList2.SetAction(this.tabPage1,null);
			// tabPage1
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.ToCC2EditPanel);
			this.tabPage1.Controls.Add(this.FromCC2EditPanel);
			this.tabPage1.Controls.Add(this.ToCCEditPanel);
			this.tabPage1.Controls.Add(this.FromCCEditPanel);
			this.tabPage1.Controls.Add(this.tvLabel8);
			this.tabPage1.Controls.Add(this.tvLabel7);
			this.tabPage1.Controls.Add(this.tvLabel6);
			this.tabPage1.Controls.Add(this.tvLabel5);
			this.tabPage1.Controls.Add(this.FilterButton);
			this.tabPage1.ImageIndex = 13;
			this.tabPage1.Location = new System.Drawing.Point(4,23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1090,73);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			// ToCC2EditPanel
			this.ToCC2EditPanel.Bitmap = null;
			this.ToCC2EditPanel.Company = null;
			this.ToCC2EditPanel.CostCentre = null;
			this.ToCC2EditPanel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToCC2EditPanel.Location = new System.Drawing.Point(438,32);
			this.ToCC2EditPanel.MaxLength = 32767;
			this.ToCC2EditPanel.Name = "ToCC2EditPanel";
			this.ToCC2EditPanel.Required = false;
			this.ToCC2EditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ToCC2EditPanel.Size = new System.Drawing.Size(112,20);
			this.ToCC2EditPanel.TabIndex = 12;
			this.ToCC2EditPanel.OnPanelExit += new PanelExitEventHandler(SearchEditPanel_OnPanelExit);
			// FromCC2EditPanel
			this.FromCC2EditPanel.Bitmap = null;
			this.FromCC2EditPanel.Company = null;
			this.FromCC2EditPanel.CostCentre = null;
			this.FromCC2EditPanel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FromCC2EditPanel.Location = new System.Drawing.Point(438,6);
			this.FromCC2EditPanel.MaxLength = 32767;
			this.FromCC2EditPanel.Name = "FromCC2EditPanel";
			this.FromCC2EditPanel.Required = false;
			this.FromCC2EditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FromCC2EditPanel.Size = new System.Drawing.Size(112,20);
			this.FromCC2EditPanel.TabIndex = 11;
			this.FromCC2EditPanel.OnPanelExit += new PanelExitEventHandler(SearchEditPanel_OnPanelExit);
			// ToCCEditPanel
			this.ToCCEditPanel.Bitmap = null;
			this.ToCCEditPanel.Company = null;
			this.ToCCEditPanel.CostCentre = null;
			this.ToCCEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToCCEditPanel.Location = new System.Drawing.Point(130,32);
			this.ToCCEditPanel.MaxLength = 32767;
			this.ToCCEditPanel.Name = "ToCCEditPanel";
			this.ToCCEditPanel.Required = false;
			this.ToCCEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ToCCEditPanel.Size = new System.Drawing.Size(112,20);
			this.ToCCEditPanel.TabIndex = 10;
			this.ToCCEditPanel.OnPanelExit += new PanelExitEventHandler(SearchEditPanel_OnPanelExit);
			// FromCCEditPanel
			this.FromCCEditPanel.Bitmap = null;
			this.FromCCEditPanel.Company = null;
			this.FromCCEditPanel.CostCentre = null;
			this.FromCCEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FromCCEditPanel.Location = new System.Drawing.Point(130,6);
			this.FromCCEditPanel.MaxLength = 32767;
			this.FromCCEditPanel.Name = "FromCCEditPanel";
			this.FromCCEditPanel.Required = false;
			this.FromCCEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FromCCEditPanel.Size = new System.Drawing.Size(112,20);
			this.FromCCEditPanel.TabIndex = 9;
			this.FromCCEditPanel.OnPanelExit += new PanelExitEventHandler(SearchEditPanel_OnPanelExit);
			// tvLabel8
			this.tvLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel8.AutoTruncate = false;
			this.tvLabel8.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel8.CheckBox = null;
			this.tvLabel8.FocusControl = null;
			this.tvLabel8.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel8.Location = new System.Drawing.Point(360,35);
			this.tvLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel8.Name = "tvLabel8";
			this.tvLabel8.Size = new System.Drawing.Size(69,13);
			this.tvLabel8.TabIndex = 8;
			this.tvLabel8.Text = "Bis Nach KTR";
			this.tvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// tvLabel7
			this.tvLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel7.AutoTruncate = false;
			this.tvLabel7.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel7.CheckBox = null;
			this.tvLabel7.FocusControl = null;
			this.tvLabel7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel7.Location = new System.Drawing.Point(367,9);
			this.tvLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel7.Name = "tvLabel7";
			this.tvLabel7.Size = new System.Drawing.Size(62,13);
			this.tvLabel7.TabIndex = 7;
			this.tvLabel7.Text = "Bis Von KST";
			this.tvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// tvLabel6
			this.tvLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel6.AutoTruncate = false;
			this.tvLabel6.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel6.CheckBox = null;
			this.tvLabel6.FocusControl = null;
			this.tvLabel6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel6.Location = new System.Drawing.Point(80,35);
			this.tvLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel6.Name = "tvLabel6";
			this.tvLabel6.Size = new System.Drawing.Size(41,13);
			this.tvLabel6.TabIndex = 6;
			this.tvLabel6.Text = "An KST";
			this.tvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// tvLabel5
			this.tvLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel5.AutoTruncate = false;
			this.tvLabel5.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel5.CheckBox = null;
			this.tvLabel5.FocusControl = null;
			this.tvLabel5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvLabel5.Location = new System.Drawing.Point(81,9);
			this.tvLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel5.Name = "tvLabel5";
			this.tvLabel5.Size = new System.Drawing.Size(46,13);
			this.tvLabel5.TabIndex = 5;
			this.tvLabel5.Text = "Von KST";
			this.tvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// FilterButton
			this.ActionList2.SetAction(this.FilterButton,null);
			this.FilterButton.Location = new System.Drawing.Point(596,32);
			this.FilterButton.Name = "FilterButton";
			this.FilterButton.Size = new System.Drawing.Size(67,23);
			this.FilterButton.TabIndex = 0;
			this.FilterButton.Text = "ausführen";
			this.FilterButton.UseVisualStyleBackColor = true;
			this.FilterButton.Click += new System.EventHandler(FilterButton_Click);
			// CostCentreSumsTabSheet
			this.ActionList2.SetAction(this.CostCentreSumsTabSheet,null);
			this.CostCentreSumsTabSheet.Controls.Add(this.VCostingAllocationSessionCCSumListFrame1);
			this.CostCentreSumsTabSheet.ImageIndex = 1;
			this.CostCentreSumsTabSheet.Location = new System.Drawing.Point(4,22);
			this.CostCentreSumsTabSheet.Name = "CostCentreSumsTabSheet";
			this.CostCentreSumsTabSheet.Size = new System.Drawing.Size(1098,374);
			this.CostCentreSumsTabSheet.TabIndex = 1;
			this.CostCentreSumsTabSheet.Text = "Gesamtsummen pro Kostenstelle";
			// VCostingAllocationSessionCCSumListFrame1
			this.VCostingAllocationSessionCCSumListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VCostingAllocationSessionCCSumListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VCostingAllocationSessionCCSumListFrame1.Location = new System.Drawing.Point(0,0);
			this.VCostingAllocationSessionCCSumListFrame1.Name = "VCostingAllocationSessionCCSumListFrame1";
			this.VCostingAllocationSessionCCSumListFrame1.Size = new System.Drawing.Size(1098,374);
			this.VCostingAllocationSessionCCSumListFrame1.TabIndex = 0;
			// DetailTabSheet
			this.ActionList2.SetAction(this.DetailTabSheet,null);
			this.DetailTabSheet.Controls.Add(this.isWithBookingVLabel);
			this.DetailTabSheet.Controls.Add(this.isWithBookingVCheckBox);
			this.DetailTabSheet.Controls.Add(this.VLabel1);
			this.DetailTabSheet.Controls.Add(this.VLabel2);
			this.DetailTabSheet.Controls.Add(this.VLabel3);
			this.DetailTabSheet.Controls.Add(this.VLabel4);
			this.DetailTabSheet.Controls.Add(this.VLabel5);
			this.DetailTabSheet.Controls.Add(this.VLabel6);
			this.DetailTabSheet.Controls.Add(this.VLabel7);
			this.DetailTabSheet.Controls.Add(this.VLabel8);
			this.DetailTabSheet.Controls.Add(this.VLabel9);
			this.DetailTabSheet.Controls.Add(this.PlanLabel);
			this.DetailTabSheet.Controls.Add(this.YearsVComboBox);
			this.DetailTabSheet.Controls.Add(this.PeriodVComboBox);
			this.DetailTabSheet.Controls.Add(this.BelegVDateField);
			this.DetailTabSheet.Controls.Add(this.ReferenceNoVEdit);
			this.DetailTabSheet.Controls.Add(this.DescriptionVEdit);
			this.DetailTabSheet.Controls.Add(this.IterationVNumberField);
			this.DetailTabSheet.Controls.Add(this.NotesVMemo);
			this.DetailTabSheet.Controls.Add(this.CodeVEdit);
			this.DetailTabSheet.Controls.Add(this.AreasVComboBox);
			this.DetailTabSheet.Controls.Add(this.VComboBoxPlanVariant);
			this.DetailTabSheet.Location = new System.Drawing.Point(4,22);
			this.DetailTabSheet.Name = "DetailTabSheet";
			this.DetailTabSheet.Size = new System.Drawing.Size(1098,374);
			this.DetailTabSheet.TabIndex = 0;
			this.DetailTabSheet.Text = "Details";
			// isWithBookingVLabel
			this.isWithBookingVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.isWithBookingVLabel.AutoTruncate = true;
			this.isWithBookingVLabel.BackColor = System.Drawing.Color.Transparent;
			this.isWithBookingVLabel.CheckBox = this.isWithBookingVCheckBox;
			this.isWithBookingVLabel.FocusControl = this.isWithBookingVCheckBox;
			this.isWithBookingVLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.isWithBookingVLabel.Location = new System.Drawing.Point(448,104);
			this.isWithBookingVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.isWithBookingVLabel.Name = "isWithBookingVLabel";
			this.isWithBookingVLabel.Size = new System.Drawing.Size(42,13);
			this.isWithBookingVLabel.TabIndex = 15;
			this.isWithBookingVLabel.Text = "Buchen";
			this.isWithBookingVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// isWithBookingVCheckBox
			this.ActionList2.SetAction(this.isWithBookingVCheckBox,null);
			this.isWithBookingVCheckBox.Location = new System.Drawing.Point(499,102);
			this.isWithBookingVCheckBox.Name = "isWithBookingVCheckBox";
			this.isWithBookingVCheckBox.Size = new System.Drawing.Size(25,17);
			this.isWithBookingVCheckBox.TabIndex = 14;
			this.isWithBookingVCheckBox.VLabel = this.isWithBookingVLabel;
			this.isWithBookingVCheckBox.CheckedChanged += new System.EventHandler(this.isWithBookingVCheckBox_CheckedChanged);
			// VLabel1
			this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel1.AutoTruncate = true;
			this.VLabel1.BackColor = System.Drawing.Color.Transparent;
			this.VLabel1.CheckBox = null;
			this.VLabel1.FocusControl = null;
			this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel1.Location = new System.Drawing.Point(104,37);
			this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel1.Name = "VLabel1";
			this.VLabel1.Size = new System.Drawing.Size(74,13);
			this.VLabel1.TabIndex = 0;
			this.VLabel1.Text = "Geschäftsjahr";
			this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel2
			this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel2.AutoTruncate = true;
			this.VLabel2.BackColor = System.Drawing.Color.Transparent;
			this.VLabel2.CheckBox = null;
			this.VLabel2.FocusControl = null;
			this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel2.Location = new System.Drawing.Point(135,61);
			this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel2.Name = "VLabel2";
			this.VLabel2.Size = new System.Drawing.Size(43,13);
			this.VLabel2.TabIndex = 1;
			this.VLabel2.Text = "Periode";
			this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel3
			this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel3.AutoTruncate = true;
			this.VLabel3.BackColor = System.Drawing.Color.Transparent;
			this.VLabel3.CheckBox = null;
			this.VLabel3.FocusControl = null;
			this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel3.Location = new System.Drawing.Point(410,14);
			this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel3.Name = "VLabel3";
			this.VLabel3.Size = new System.Drawing.Size(83,13);
			this.VLabel3.TabIndex = 2;
			this.VLabel3.Text = "Buchungsdatum";
			this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel4
			this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel4.AutoTruncate = true;
			this.VLabel4.BackColor = System.Drawing.Color.Transparent;
			this.VLabel4.CheckBox = null;
			this.VLabel4.FocusControl = null;
			this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel4.Location = new System.Drawing.Point(420,37);
			this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel4.Name = "VLabel4";
			this.VLabel4.Size = new System.Drawing.Size(71,13);
			this.VLabel4.TabIndex = 3;
			this.VLabel4.Text = "Belegnummer";
			this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel5
			this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel5.AutoTruncate = true;
			this.VLabel5.BackColor = System.Drawing.Color.Transparent;
			this.VLabel5.CheckBox = null;
			this.VLabel5.FocusControl = null;
			this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel5.Location = new System.Drawing.Point(420,61);
			this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel5.Name = "VLabel5";
			this.VLabel5.Size = new System.Drawing.Size(73,13);
			this.VLabel5.TabIndex = 4;
			this.VLabel5.Text = "Buchungstext";
			this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel6
			this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel6.AutoTruncate = true;
			this.VLabel6.BackColor = System.Drawing.Color.Transparent;
			this.VLabel6.CheckBox = null;
			this.VLabel6.FocusControl = null;
			this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel6.Location = new System.Drawing.Point(91,152);
			this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel6.Name = "VLabel6";
			this.VLabel6.Size = new System.Drawing.Size(87,13);
			this.VLabel6.TabIndex = 5;
			this.VLabel6.Text = "Iterationsgrenze";
			this.VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel7
			this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel7.AutoTruncate = true;
			this.VLabel7.BackColor = System.Drawing.Color.Transparent;
			this.VLabel7.CheckBox = null;
			this.VLabel7.FocusControl = null;
			this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel7.Location = new System.Drawing.Point(135,177);
			this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel7.Name = "VLabel7";
			this.VLabel7.Size = new System.Drawing.Size(43,13);
			this.VLabel7.TabIndex = 6;
			this.VLabel7.Text = "Notizen";
			this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel8
			this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel8.AutoTruncate = true;
			this.VLabel8.BackColor = System.Drawing.Color.Transparent;
			this.VLabel8.CheckBox = null;
			this.VLabel8.FocusControl = null;
			this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel8.Location = new System.Drawing.Point(103,106);
			this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel8.Name = "VLabel8";
			this.VLabel8.Size = new System.Drawing.Size(75,13);
			this.VLabel8.TabIndex = 7;
			this.VLabel8.Text = "Kostenbereich";
			this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// VLabel9
			this.VLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel9.AutoTruncate = true;
			this.VLabel9.BackColor = System.Drawing.Color.Transparent;
			this.VLabel9.CheckBox = null;
			this.VLabel9.FocusControl = null;
			this.VLabel9.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel9.Location = new System.Drawing.Point(146,14);
			this.VLabel9.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel9.Name = "VLabel9";
			this.VLabel9.Size = new System.Drawing.Size(32,13);
			this.VLabel9.TabIndex = 8;
			this.VLabel9.Text = "Code";
			this.VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// PlanLabel
			this.PlanLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PlanLabel.AutoTruncate = true;
			this.PlanLabel.BackColor = System.Drawing.Color.Transparent;
			this.PlanLabel.CheckBox = null;
			this.PlanLabel.FocusControl = null;
			this.PlanLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PlanLabel.Location = new System.Drawing.Point(111,130);
			this.PlanLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PlanLabel.Name = "PlanLabel";
			this.PlanLabel.Size = new System.Drawing.Size(67,13);
			this.PlanLabel.TabIndex = 9;
			this.PlanLabel.Text = "Planvariante";
			this.PlanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// YearsVComboBox
			this.YearsVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.YearsVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.YearsVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.YearsVComboBox.Delimiter = '|';
			this.YearsVComboBox.DropDownColumns = 1;
			this.YearsVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.YearsVComboBox.ItemHeight = 13;
			this.YearsVComboBox.ItemIndex = -1;
			this.YearsVComboBox.LicenseCode = null;
			this.YearsVComboBox.Location = new System.Drawing.Point(186,34);
			this.YearsVComboBox.Name = "YearsVComboBox";
			this.YearsVComboBox.Required = false;
			this.YearsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.YearsVComboBox.Size = new System.Drawing.Size(145,21);
			this.YearsVComboBox.TabIndex = 1;
			this.YearsVComboBox.VItems = null;
			this.YearsVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearsVComboBoxChange);
			// PeriodVComboBox
			this.PeriodVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PeriodVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PeriodVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PeriodVComboBox.Delimiter = '|';
			this.PeriodVComboBox.DropDownColumns = 1;
			this.PeriodVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodVComboBox.ItemHeight = 13;
			this.PeriodVComboBox.ItemIndex = -1;
			this.PeriodVComboBox.LicenseCode = null;
			this.PeriodVComboBox.Location = new System.Drawing.Point(186,58);
			this.PeriodVComboBox.Name = "PeriodVComboBox";
			this.PeriodVComboBox.Required = false;
			this.PeriodVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodVComboBox.Size = new System.Drawing.Size(145,21);
			this.PeriodVComboBox.TabIndex = 2;
			this.PeriodVComboBox.VItems = null;
			this.PeriodVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodVComboBoxChange);
			// BelegVDateField
			this.BelegVDateField.Location = new System.Drawing.Point(499,10);
			this.BelegVDateField.Name = "BelegVDateField";
			this.BelegVDateField.Required = false;
			this.BelegVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BelegVDateField.Size = new System.Drawing.Size(99,21);
			this.BelegVDateField.TabIndex = 3;
			this.BelegVDateField.TextChanged += new System.EventHandler(this.DataChange);
			this.BelegVDateField.Leave += new System.EventHandler(this.BelegVDateFieldExit);
			// ReferenceNoVEdit
			this.ReferenceNoVEdit.Location = new System.Drawing.Point(499,34);
			this.ReferenceNoVEdit.Name = "ReferenceNoVEdit";
			this.ReferenceNoVEdit.Required = false;
			this.ReferenceNoVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNoVEdit.Size = new System.Drawing.Size(146,21);
			this.ReferenceNoVEdit.TabIndex = 4;
			this.ReferenceNoVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// DescriptionVEdit
			this.DescriptionVEdit.Location = new System.Drawing.Point(499,58);
			this.DescriptionVEdit.Name = "DescriptionVEdit";
			this.DescriptionVEdit.Required = false;
			this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DescriptionVEdit.Size = new System.Drawing.Size(146,21);
			this.DescriptionVEdit.TabIndex = 5;
			this.DescriptionVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// IterationVNumberField
			this.IterationVNumberField.DecimalPlaces = 8;
			this.IterationVNumberField.EmptyValueAllowed = false;
			this.IterationVNumberField.IntegerOnly = false;
			this.IterationVNumberField.Location = new System.Drawing.Point(186,150);
			this.IterationVNumberField.MinDigits = 0;
			this.IterationVNumberField.Name = "IterationVNumberField";
			this.IterationVNumberField.PositiveValuesOnly = true;
			this.IterationVNumberField.Required = false;
			this.IterationVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.IterationVNumberField.ShowThousandSeparator = true;
			this.IterationVNumberField.ShowZero = true;
			this.IterationVNumberField.Size = new System.Drawing.Size(145,21);
			this.IterationVNumberField.TabIndex = 8;
			this.IterationVNumberField.TextChanged += new System.EventHandler(this.IterationVNumberFieldChange);
			this.IterationVNumberField.Leave += new System.EventHandler(this.IterationVNumberFieldExit);
			// NotesVMemo
			this.NotesVMemo.Location = new System.Drawing.Point(186,175);
			this.NotesVMemo.MaxLines = -1;
			this.NotesVMemo.Multiline = true;
			this.NotesVMemo.Name = "NotesVMemo";
			this.NotesVMemo.Required = false;
			this.NotesVMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NotesVMemo.Size = new System.Drawing.Size(319,89);
			this.NotesVMemo.TabIndex = 9;
			this.NotesVMemo.WordWrap = false;
			this.NotesVMemo.TextChanged += new System.EventHandler(this.DataChange);
			// CodeVEdit
			this.CodeVEdit.Location = new System.Drawing.Point(186,10);
			this.CodeVEdit.MaxLength = 20;
			this.CodeVEdit.Name = "CodeVEdit";
			this.CodeVEdit.Required = true;
			this.CodeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CodeVEdit.Size = new System.Drawing.Size(121,21);
			this.CodeVEdit.TabIndex = 0;
			this.CodeVEdit.TextChanged += new System.EventHandler(this.DataChange);
			// AreasVComboBox
			this.AreasVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.AreasVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AreasVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.AreasVComboBox.Delimiter = '|';
			this.AreasVComboBox.DropDownColumns = 1;
			this.AreasVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AreasVComboBox.ItemHeight = 13;
			this.AreasVComboBox.ItemIndex = -1;
			this.AreasVComboBox.LicenseCode = null;
			this.AreasVComboBox.Location = new System.Drawing.Point(186,102);
			this.AreasVComboBox.Name = "AreasVComboBox";
			this.AreasVComboBox.Required = false;
			this.AreasVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AreasVComboBox.Size = new System.Drawing.Size(145,21);
			this.AreasVComboBox.TabIndex = 6;
			this.AreasVComboBox.VItems = null;
			this.AreasVComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreasVComboBoxChange);
			// VComboBoxPlanVariant
			this.VComboBoxPlanVariant.AdditionalColor = System.Drawing.SystemColors.Info;
			this.VComboBoxPlanVariant.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.VComboBoxPlanVariant.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.VComboBoxPlanVariant.Delimiter = '|';
			this.VComboBoxPlanVariant.DropDownColumns = 1;
			this.VComboBoxPlanVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VComboBoxPlanVariant.ItemHeight = 13;
			this.VComboBoxPlanVariant.ItemIndex = -1;
			this.VComboBoxPlanVariant.LicenseCode = null;
			this.VComboBoxPlanVariant.Location = new System.Drawing.Point(186,126);
			this.VComboBoxPlanVariant.Name = "VComboBoxPlanVariant";
			this.VComboBoxPlanVariant.Required = false;
			this.VComboBoxPlanVariant.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VComboBoxPlanVariant.Size = new System.Drawing.Size(145,21);
			this.VComboBoxPlanVariant.TabIndex = 7;
			this.VComboBoxPlanVariant.VItems = null;
			this.VComboBoxPlanVariant.SelectionChangeCommitted += new System.EventHandler(this.DataChange);
			// PageControl1
			this.PageControl1.ActivePage = this.EntryTabSheet;
			this.PageControl1.ActivePageIndex = 2;
			this.PageControl1.Controls.Add(this.DetailTabSheet);
			this.PageControl1.Controls.Add(this.CostCentreSumsTabSheet);
			this.PageControl1.Controls.Add(this.EntryTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0,0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(1106,400);
			this.PageControl1.TabIndex = 0;
			this.PageControl1.SelectedIndexChanged += new System.EventHandler(this.PageControl1Change);
			// TVCostingAllocationSessionDetailFrame
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f,13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PageControl1);
			this.Controls.Add(this.DetailTranslator);
			this.Controls.Add(this.ActionList2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVCostingAllocationSessionDetailFrame";
			this.Size = new System.Drawing.Size(1106,400);
			((System.ComponentModel.ISupportInitialize)this.DetailTranslator).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ActionList2).EndInit();
			this.EntryTabSheet.ResumeLayout(false);
			this.FilterPageControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.CostCentreSumsTabSheet.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.DetailTabSheet.PerformLayout();
			this.PageControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}



		/// <summary>
		/// Runs the allocation through the state object, with no checks in the frame itself.
		/// </summary>
		private void ExecuteExecute(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.ExecuteCostAllocationSession();
			}
		}


		/// <summary>
		/// The area is updated in the state before EnableSave and UpdateActions run, so the save
		/// button and actions are based on the new area.
		/// </summary>
		private void AreasVComboBoxChange(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.AreaChanged();
				mState.EnableSave();
				mState.UpdateActions();
			}
		}

		/// <summary>
		/// Unlike the change handler, this only rechecks the value and does not call EnableSave.
		/// </summary>
		private void IterationVNumberFieldExit(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.IterationNumberFieldCheck();
			}
		}

		/// <summary>
		/// This runs on every text change, while the exit handler runs only on leaving the field,
		/// so the value is checked both while typing and on leaving.
		/// </summary>
		private void IterationVNumberFieldChange(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.IterationNumberFieldCheck();
				mState.EnableSave();
			}
		}

		/// <summary>
		/// The state reports a bad booking date by throwing a VException. It is caught here and
		/// shown through the controller, so leaving the field never lets the exception escape.
		/// Nothing happens when the date passes the check.
		/// </summary>
		private void BelegVDateFieldExit(object Sender,System.EventArgs e) {
			VException exception = null;
			// The && stops before CheckBelegDatum when mState is null, and
			// ThrowBelegDatumException is reached only when the date check returns false.
			if(mState != null && !mState.CheckBelegDatum()) {
				try {
					mState.ThrowBelegDatumException();
				}
				catch(VException localException) {
					exception = localException;
					// The exception is not rethrown, so after ShowException the handler returns
					// normally.
					mState.GetController().ShowException(exception);
				}
			}
		}

		/// <summary>
		/// Shared by text changes in the code, booking date, reference number, description and
		/// notes fields, and by commits in the plan variant box. Each one only re-evaluates whether
		/// saving is allowed.
		/// </summary>
		private void DataChange(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.EnableSave();
			}
		}

		/// <summary>
		/// Wired to SelectionChangeCommitted, which WinForms raises for user selections and not
		/// when code sets the index. Unlike the area box, no EnableSave or UpdateActions call
		/// follows here.
		/// </summary>
		private void PeriodVComboBoxChange(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.PeriodChanged();
			}
		}

		/// <summary>
		/// This also fires only on a committed user selection.
		/// </summary>
		private void YearsVComboBoxChange(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.YearChanged();
			}
		}

		/// <summary>
		/// Runs after the tab selection has already changed, even though the state method is named
		/// PageControlChanging.
		/// </summary>
		private void PageControl1Change(object Sender,System.EventArgs e) {
			if(mState != null) {
				mState.PageControlChanging();
			}
		}


		/// <summary>
		/// Toggling the booking checkbox does nothing here beyond recomputing whether saving is
		/// allowed.
		/// </summary>
		private void isWithBookingVCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			if(mState != null) {
				mState.EnableSave();
			}
		}

		/// <summary>
		/// Sender and event args are passed through unchanged, so the state sees the FilterButton
		/// itself as sender.
		/// </summary>
		private void FilterButton_Click(object sender,System.EventArgs e) {
			if(mState != null) {
				mState.FilterButtonClick(sender,e);
			}
		}

		/// <summary>
		/// All four cost-centre range panels share this handler. It only highlights the filter
		/// button, and the list is not filtered until the button is clicked.
		/// </summary>
		private void SearchEditPanel_OnPanelExit(object param0) {
			TVEditPanel caller = null;
			if(mState != null) {
				caller = param0 as TVEditPanel;
				if(caller.IsChanged()) {
					mState.FilterButtonGreen();
				}
			}
		}

		/// <summary>
		/// With disposing true, base.Dispose still runs even if disposing the component container
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// When disposing is false, as during finalization, the component container is left
			// alone and only the base class runs its own cleanup.
			if(disposing) {
				try {
					DisposeComponents();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
}
