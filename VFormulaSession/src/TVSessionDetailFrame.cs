/*
 * A Windows Forms control that shows one calculation session across five tabs: an editable details
 * form, an order tab with two variant grids, and three docked frames for results, amounts and
 * amount details. InitializeComponent builds and wires every child control, and each handler
 * forwards the user's action to the SessionDetailState held in mState, doing nothing until
 * SetState has supplied one. Most edits only call EnableSave, but some choices cascade: a new
 * costing year refills both period lists, a new area refills the plan variants, and a new "from"
 * period moves the "to" period. On the order tab, the up/down buttons are enabled from the
 * selected row's position, and Remove is enabled from the variant selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ForwardSoftware.Windows.Forms;
using VarCom10;

namespace VFormulaSession
{
	/// <summary>
	/// Panel for one calculation session; every user action is forwarded to the SessionDetailState
	/// set through SetState.
	/// </summary>
	public class TVSessionDetailFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// Hosts the five tab pages, and reports every page switch to the state through
		/// PageControlChanging.
		/// </summary>
		public VarCom10.TVPageControl VPageControl1;

		public TabPage TntTabSheetDetails;

		public VarCom10.TVLabel VLabel1;

		public VarCom10.TVLabel VLabel2;

		public VarCom10.TVLabel VLabel3;

		public VarCom10.TVLabel VLabel4;

		public VarCom10.TVLabel VLabel5;

		public VarCom10.TVLabel PlanVariantsVLabel;

		public VarCom10.TVLabel VLabel7;

		public VarCom10.TVLabel VLabel8;

		public VarCom10.TVLabel VLabel9;

		public VarCom10.TVLabel VLabel10;

		public VarCom10.TVLabel BookingVLabel;

		public VarCom10.TVCheckBox BookingVCheckBox;

		public VarCom10.TVEdit NameVEdit;

		public VarCom10.TVEdit ReferenceNoVEdit;

		public VarCom10.TVEdit BookingTextVEdit;

		public VarCom10.TVMemo NoteVMemo;

		public VarCom10.TVComboBox YearFromVComboBox;

		public VarCom10.TVComboBox PeriodFromVComboBox;

		public VarCom10.TVComboBox PeriodToVComboBox;

		public VarCom10.TVComboBox AreasComboBox;

		public VarCom10.TVComboBox PlanVariantsVComboBox;

		public VarCom10.TVEditPanel FormulaVariantVEditPanel;

		public TabPage TntTabSheetOrder;
		
		public VarCom10.TVLabel VLabel6;

		public VarCom10.TVLabel VLabel11;

		public VarCom10.VGrid VariantVGrid;

		public VarCom10.VDataGridEditColumn code_col;

		public VarCom10.VDataGridEditColumn desc_col;

		public VarCom10.VGrid SelectionVGrid;

		public VarCom10.VDataGridEditColumn code_col2;

		public VarCom10.VDataGridEditColumn desc_col2;

		public Button AddTntBitBtn;

		public Button RemoveTntBitBtn;

		public Button TntButton1;

		public Button TntButton2;

		public TabPage TntTabSheetResult;

		/// <summary>
		/// This frame and the two sum frames below fill their own tab pages; this control only
		/// hosts them and never calls into them.
		/// </summary>
		public TVResultListFrame VResultListFrame1;

		public TabPage TntTabSheetAmounts;

		public TVSumListFrame VSumListFrame1;

		public TabPage TntTabSheetAmountsDetails;

		public TVSumDetailListFrame VSumDetailListFrame1;

		public Button DownTntSpeedButton;

		/// <summary>
		/// Built from the shared image list in InitializeComponent; the order-tab buttons pick
		/// their icons from it by index (19 to 22).
		/// </summary>
		protected internal ImageList BaseImageListSmall;

		private VarCom10.SharedImageList1 sharedImageList11;

		public Button UpTntSpeedButton;

		private TVLabel tvLabel10;
		private TVLabel tvLabel9;
		private TVLabel tvLabel1;
		private TVLabel tvLabel2;
		private TVLabel tvLabel3;
		private TVLabel tvLabel4;
		private TVLabel tvLabel8;
		private TVLabel tvLabel7;
		private TVLabel tvLabel6;
		private TVLabel tvLabel5;

		public VarCom10.TVTranslator DetailTranslator;

		public TVSessionDetailFrame()
			: base()
		{
			// If InitializeComponent throws, the partly built control is disposed at once so its
			// child components are not left alive.
			bool InitializeCompleted = false;
			try
			{
				InitializeComponent();
				InitializeCompleted = true;
			}
			finally
			{
				if (InitializeCompleted == false)
				{
					base.Dispose(true);
				}
			}
		
		}
		


		/// <summary>
		/// Stays null until SetState is called; no handler calls into it without checking for null
		/// first.
		/// </summary>
		protected SessionDetailState mState;

		/// <summary>
		/// Owns the shared image list and the image list made from it; only DisposeComponents
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Until this is called every handler does nothing, because each one checks for a null
		/// state first.
		/// </summary>
		public void SetState(SessionDetailState state)
		{
			mState = state;
		}

		
		/// <summary>
		/// The null check matters when InitializeComponent fails before the container exists,
		/// because the constructor then disposes at once.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		
		
		/// <summary>
		/// Builds all controls first, then suspends layout and begins initialization on the
		/// translator and grids, sets properties and events, and ends with EndInit and
		/// ResumeLayout, so layout runs once with every page in place.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;

			System.Windows.Forms.DataGridViewColumn[] System_Windows_Forms_DataGridViewColumn_arr;

			System.Windows.Forms.DataGridViewColumn[] System_Windows_Forms_DataGridViewColumn_arr2 = null;
			System_Windows_Forms_DataGridViewColumn_arr = null;
			
			
			
			components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSessionDetailFrame));
			this.DetailTranslator = new VarCom10.TVTranslator();
			this.TntTabSheetDetails = new System.Windows.Forms.TabPage();
			this.VLabel1 = new VarCom10.TVLabel();
			this.VLabel2 = new VarCom10.TVLabel();
			this.VLabel3 = new VarCom10.TVLabel();
			this.VLabel4 = new VarCom10.TVLabel();
			this.VLabel5 = new VarCom10.TVLabel();
			this.PlanVariantsVLabel = new VarCom10.TVLabel();
			this.VLabel7 = new VarCom10.TVLabel();
			this.VLabel8 = new VarCom10.TVLabel();
			this.VLabel9 = new VarCom10.TVLabel();
			this.VLabel10 = new VarCom10.TVLabel();
			this.BookingVLabel = new VarCom10.TVLabel();
			this.BookingVCheckBox = new VarCom10.TVCheckBox();
			this.NameVEdit = new VarCom10.TVEdit();
			this.ReferenceNoVEdit = new VarCom10.TVEdit();
			this.BookingTextVEdit = new VarCom10.TVEdit();
			this.NoteVMemo = new VarCom10.TVMemo();
			this.YearFromVComboBox = new VarCom10.TVComboBox();
			this.PeriodFromVComboBox = new VarCom10.TVComboBox();
			this.PeriodToVComboBox = new VarCom10.TVComboBox();
			this.AreasComboBox = new VarCom10.TVComboBox();
			this.PlanVariantsVComboBox = new VarCom10.TVComboBox();
			this.FormulaVariantVEditPanel = new VarCom10.TVEditPanel();
			this.TntTabSheetAmountsDetails = new System.Windows.Forms.TabPage();
			this.VSumDetailListFrame1 = new TVSumDetailListFrame();
			this.TntTabSheetAmounts = new System.Windows.Forms.TabPage();
			this.VSumListFrame1 = new TVSumListFrame();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components,this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.TntTabSheetResult = new System.Windows.Forms.TabPage();
			this.VResultListFrame1 = new TVResultListFrame();
			this.TntTabSheetOrder = new System.Windows.Forms.TabPage();
			this.DownTntSpeedButton = new System.Windows.Forms.Button();
			this.UpTntSpeedButton = new System.Windows.Forms.Button();
			this.VLabel6 = new VarCom10.TVLabel();
			this.VLabel11 = new VarCom10.TVLabel();
			this.VariantVGrid = new VarCom10.VGrid();
			this.code_col = new VarCom10.VDataGridEditColumn();
			this.desc_col = new VarCom10.VDataGridEditColumn();
			this.SelectionVGrid = new VarCom10.VGrid();
			this.code_col2 = new VarCom10.VDataGridEditColumn();
			this.desc_col2 = new VarCom10.VDataGridEditColumn();
			this.AddTntBitBtn = new System.Windows.Forms.Button();
			this.RemoveTntBitBtn = new System.Windows.Forms.Button();
			this.TntButton1 = new System.Windows.Forms.Button();
			this.TntButton2 = new System.Windows.Forms.Button();
			this.VPageControl1 = new VarCom10.TVPageControl();
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
			this.TntTabSheetDetails.SuspendLayout();
			this.TntTabSheetAmountsDetails.SuspendLayout();
			this.TntTabSheetAmounts.SuspendLayout();
			this.TntTabSheetResult.SuspendLayout();
			this.TntTabSheetOrder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VariantVGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SelectionVGrid)).BeginInit();
			this.VPageControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// DetailTranslator
			// 
			this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
			this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTranslator.DifferentParent = null;
			this.DetailTranslator.Location = new System.Drawing.Point(2, 4);
			this.DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.Module = "xtemplates";
			this.DetailTranslator.Name = "DetailTranslator";
			this.DetailTranslator.ParentControl = this;
			this.DetailTranslator.Size = new System.Drawing.Size(26, 26);
			this.DetailTranslator.TabIndex = 1;
			// 
			// TntTabSheetDetails
			// 
			this.TntTabSheetDetails.BackColor = System.Drawing.SystemColors.Control;
			this.TntTabSheetDetails.Controls.Add(this.VLabel1);
			this.TntTabSheetDetails.Controls.Add(this.VLabel2);
			this.TntTabSheetDetails.Controls.Add(this.VLabel3);
			this.TntTabSheetDetails.Controls.Add(this.VLabel4);
			this.TntTabSheetDetails.Controls.Add(this.VLabel5);
			this.TntTabSheetDetails.Controls.Add(this.PlanVariantsVLabel);
			this.TntTabSheetDetails.Controls.Add(this.VLabel7);
			this.TntTabSheetDetails.Controls.Add(this.VLabel8);
			this.TntTabSheetDetails.Controls.Add(this.VLabel9);
			this.TntTabSheetDetails.Controls.Add(this.VLabel10);
			this.TntTabSheetDetails.Controls.Add(this.BookingVLabel);
			this.TntTabSheetDetails.Controls.Add(this.NameVEdit);
			this.TntTabSheetDetails.Controls.Add(this.ReferenceNoVEdit);
			this.TntTabSheetDetails.Controls.Add(this.BookingTextVEdit);
			this.TntTabSheetDetails.Controls.Add(this.NoteVMemo);
			this.TntTabSheetDetails.Controls.Add(this.YearFromVComboBox);
			this.TntTabSheetDetails.Controls.Add(this.PeriodFromVComboBox);
			this.TntTabSheetDetails.Controls.Add(this.PeriodToVComboBox);
			this.TntTabSheetDetails.Controls.Add(this.AreasComboBox);
			this.TntTabSheetDetails.Controls.Add(this.PlanVariantsVComboBox);
			this.TntTabSheetDetails.Controls.Add(this.FormulaVariantVEditPanel);
			this.TntTabSheetDetails.Controls.Add(this.BookingVCheckBox);
			this.TntTabSheetDetails.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheetDetails.Name = "TntTabSheetDetails";
			this.TntTabSheetDetails.Size = new System.Drawing.Size(965, 485);
			this.TntTabSheetDetails.TabIndex = 0;
			this.TntTabSheetDetails.Text = "Details";
			// 
			// VLabel1
			// 
			this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel1.AutoTruncate = true;
			this.VLabel1.BackColor = System.Drawing.Color.Transparent;
			this.VLabel1.CheckBox = null;
			this.VLabel1.FocusControl = null;
			this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel1.Location = new System.Drawing.Point(82, 20);
			this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel1.Name = "VLabel1";
			this.VLabel1.Size = new System.Drawing.Size(34, 13);
			this.VLabel1.TabIndex = 0;
			this.VLabel1.Text = "Name";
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
			this.VLabel2.Location = new System.Drawing.Point(48, 45);
			this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel2.Name = "VLabel2";
			this.VLabel2.Size = new System.Drawing.Size(68, 13);
			this.VLabel2.TabIndex = 1;
			this.VLabel2.Text = "Costing Year";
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
			this.VLabel3.Location = new System.Drawing.Point(52, 71);
			this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel3.Name = "VLabel3";
			this.VLabel3.Size = new System.Drawing.Size(64, 13);
			this.VLabel3.TabIndex = 2;
			this.VLabel3.Text = "Period From";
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
			this.VLabel4.Location = new System.Drawing.Point(360, 72);
			this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel4.Name = "VLabel4";
			this.VLabel4.Size = new System.Drawing.Size(52, 13);
			this.VLabel4.TabIndex = 3;
			this.VLabel4.Text = "Period To";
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
			this.VLabel5.Location = new System.Drawing.Point(47, 96);
			this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel5.Name = "VLabel5";
			this.VLabel5.Size = new System.Drawing.Size(69, 13);
			this.VLabel5.TabIndex = 4;
			this.VLabel5.Text = "Costing Area";
			this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PlanVariantsVLabel
			// 
			this.PlanVariantsVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PlanVariantsVLabel.AutoTruncate = true;
			this.PlanVariantsVLabel.BackColor = System.Drawing.Color.Transparent;
			this.PlanVariantsVLabel.CheckBox = null;
			this.PlanVariantsVLabel.FocusControl = null;
			this.PlanVariantsVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PlanVariantsVLabel.Location = new System.Drawing.Point(348, 97);
			this.PlanVariantsVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PlanVariantsVLabel.Name = "PlanVariantsVLabel";
			this.PlanVariantsVLabel.Size = new System.Drawing.Size(64, 13);
			this.PlanVariantsVLabel.TabIndex = 5;
			this.PlanVariantsVLabel.Text = "Plan Variant";
			this.PlanVariantsVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel7
			// 
			this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel7.AutoTruncate = true;
			this.VLabel7.BackColor = System.Drawing.Color.Transparent;
			this.VLabel7.CheckBox = null;
			this.VLabel7.FocusControl = null;
			this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel7.Location = new System.Drawing.Point(34, 121);
			this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel7.Name = "VLabel7";
			this.VLabel7.Size = new System.Drawing.Size(82, 13);
			this.VLabel7.TabIndex = 6;
			this.VLabel7.Text = "Formula Variant";
			this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel8
			// 
			this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel8.AutoTruncate = true;
			this.VLabel8.BackColor = System.Drawing.Color.Transparent;
			this.VLabel8.CheckBox = null;
			this.VLabel8.FocusControl = null;
			this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel8.Location = new System.Drawing.Point(21, 157);
			this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel8.Name = "VLabel8";
			this.VLabel8.Size = new System.Drawing.Size(95, 13);
			this.VLabel8.TabIndex = 7;
			this.VLabel8.Text = "Document Number";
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
			this.VLabel9.Location = new System.Drawing.Point(47, 179);
			this.VLabel9.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel9.Name = "VLabel9";
			this.VLabel9.Size = new System.Drawing.Size(69, 13);
			this.VLabel9.TabIndex = 8;
			this.VLabel9.Text = "Booking Text";
			this.VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel10
			// 
			this.VLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel10.AutoTruncate = true;
			this.VLabel10.BackColor = System.Drawing.Color.Transparent;
			this.VLabel10.CheckBox = null;
			this.VLabel10.FocusControl = null;
			this.VLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel10.Location = new System.Drawing.Point(86, 200);
			this.VLabel10.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel10.Name = "VLabel10";
			this.VLabel10.Size = new System.Drawing.Size(30, 13);
			this.VLabel10.TabIndex = 9;
			this.VLabel10.Text = "Note";
			this.VLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BookingVLabel
			// 
			this.BookingVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BookingVLabel.AutoTruncate = true;
			this.BookingVLabel.BackColor = System.Drawing.Color.Transparent;
			this.BookingVLabel.CheckBox = this.BookingVCheckBox;
			this.BookingVLabel.FocusControl = this.BookingVCheckBox;
			this.BookingVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BookingVLabel.Location = new System.Drawing.Point(368, 153);
			this.BookingVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BookingVLabel.Name = "BookingVLabel";
			this.BookingVLabel.Size = new System.Drawing.Size(44, 13);
			this.BookingVLabel.TabIndex = 10;
			this.BookingVLabel.Text = "Booking";
			this.BookingVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BookingVCheckBox
			// 
			this.BookingVCheckBox.Location = new System.Drawing.Point(422, 152);
			this.BookingVCheckBox.Name = "BookingVCheckBox";
			this.BookingVCheckBox.Size = new System.Drawing.Size(23, 17);
			this.BookingVCheckBox.TabIndex = 10;
			this.BookingVCheckBox.VLabel = this.BookingVLabel;
			this.BookingVCheckBox.Click += new System.EventHandler(this.BookingVCheckBoxClick);
			// 
			// NameVEdit
			// 
			this.NameVEdit.Location = new System.Drawing.Point(124, 16);
			this.NameVEdit.MaxLength = 20;
			this.NameVEdit.Name = "NameVEdit";
			this.NameVEdit.Required = true;
			this.NameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NameVEdit.Size = new System.Drawing.Size(150, 21);
			this.NameVEdit.TabIndex = 0;
			this.NameVEdit.TextChanged += new System.EventHandler(this.NameVEditChange);
			// 
			// ReferenceNoVEdit
			// 
			this.ReferenceNoVEdit.Location = new System.Drawing.Point(126, 152);
			this.ReferenceNoVEdit.Name = "ReferenceNoVEdit";
			this.ReferenceNoVEdit.Required = false;
			this.ReferenceNoVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNoVEdit.Size = new System.Drawing.Size(150, 21);
			this.ReferenceNoVEdit.TabIndex = 7;
			this.ReferenceNoVEdit.TextChanged += new System.EventHandler(this.ReferenceNoVEditChange);
			// 
			// BookingTextVEdit
			// 
			this.BookingTextVEdit.Location = new System.Drawing.Point(126, 175);
			this.BookingTextVEdit.Name = "BookingTextVEdit";
			this.BookingTextVEdit.Required = false;
			this.BookingTextVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BookingTextVEdit.Size = new System.Drawing.Size(150, 21);
			this.BookingTextVEdit.TabIndex = 8;
			this.BookingTextVEdit.TextChanged += new System.EventHandler(this.BookingTextVEditChange);
			// 
			// NoteVMemo
			// 
			this.NoteVMemo.Location = new System.Drawing.Point(126, 200);
			this.NoteVMemo.MaxLines = -1;
			this.NoteVMemo.Multiline = true;
			this.NoteVMemo.Name = "NoteVMemo";
			this.NoteVMemo.Required = false;
			this.NoteVMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NoteVMemo.Size = new System.Drawing.Size(487, 89);
			this.NoteVMemo.TabIndex = 9;
			this.NoteVMemo.WordWrap = false;
			this.NoteVMemo.TextChanged += new System.EventHandler(this.NoteVMemoChange);
			// 
			// YearFromVComboBox
			// 
			this.YearFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.YearFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.YearFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.YearFromVComboBox.Delimiter = '|';
			this.YearFromVComboBox.DropDownColumns = 1;
			this.YearFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.YearFromVComboBox.ItemHeight = 13;
			this.YearFromVComboBox.ItemIndex = -1;
			this.YearFromVComboBox.LicenseCode = null;
			this.YearFromVComboBox.Location = new System.Drawing.Point(124, 40);
			this.YearFromVComboBox.Name = "YearFromVComboBox";
			this.YearFromVComboBox.Required = false;
			this.YearFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.YearFromVComboBox.Size = new System.Drawing.Size(150, 21);
			this.YearFromVComboBox.TabIndex = 1;
			this.YearFromVComboBox.VItems = null;
			this.YearFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearFromVComboBoxChange);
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
			this.PeriodFromVComboBox.Location = new System.Drawing.Point(124, 66);
			this.PeriodFromVComboBox.Name = "PeriodFromVComboBox";
			this.PeriodFromVComboBox.Required = false;
			this.PeriodFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodFromVComboBox.Size = new System.Drawing.Size(150, 21);
			this.PeriodFromVComboBox.TabIndex = 2;
			this.PeriodFromVComboBox.VItems = null;
			this.PeriodFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodFromVComboBoxChange);
			// 
			// PeriodToVComboBox
			// 
			this.PeriodToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PeriodToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PeriodToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PeriodToVComboBox.Delimiter = '|';
			this.PeriodToVComboBox.DropDownColumns = 1;
			this.PeriodToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodToVComboBox.ItemHeight = 13;
			this.PeriodToVComboBox.ItemIndex = -1;
			this.PeriodToVComboBox.LicenseCode = null;
			this.PeriodToVComboBox.Location = new System.Drawing.Point(420, 67);
			this.PeriodToVComboBox.Name = "PeriodToVComboBox";
			this.PeriodToVComboBox.Required = false;
			this.PeriodToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodToVComboBox.Size = new System.Drawing.Size(185, 21);
			this.PeriodToVComboBox.TabIndex = 3;
			this.PeriodToVComboBox.VItems = null;
			this.PeriodToVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodToVComboBoxChange);
			// 
			// AreasComboBox
			// 
			this.AreasComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.AreasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AreasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.AreasComboBox.Delimiter = '|';
			this.AreasComboBox.DropDownColumns = 1;
			this.AreasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AreasComboBox.ItemHeight = 13;
			this.AreasComboBox.ItemIndex = -1;
			this.AreasComboBox.LicenseCode = null;
			this.AreasComboBox.Location = new System.Drawing.Point(124, 91);
			this.AreasComboBox.Name = "AreasComboBox";
			this.AreasComboBox.Required = false;
			this.AreasComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AreasComboBox.Size = new System.Drawing.Size(150, 21);
			this.AreasComboBox.TabIndex = 4;
			this.AreasComboBox.VItems = null;
			this.AreasComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreasComboBoxChange);
			// 
			// PlanVariantsVComboBox
			// 
			this.PlanVariantsVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PlanVariantsVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PlanVariantsVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PlanVariantsVComboBox.Delimiter = '|';
			this.PlanVariantsVComboBox.DropDownColumns = 1;
			this.PlanVariantsVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PlanVariantsVComboBox.ItemHeight = 13;
			this.PlanVariantsVComboBox.ItemIndex = -1;
			this.PlanVariantsVComboBox.LicenseCode = null;
			this.PlanVariantsVComboBox.Location = new System.Drawing.Point(420, 92);
			this.PlanVariantsVComboBox.Name = "PlanVariantsVComboBox";
			this.PlanVariantsVComboBox.Required = false;
			this.PlanVariantsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PlanVariantsVComboBox.Size = new System.Drawing.Size(185, 21);
			this.PlanVariantsVComboBox.TabIndex = 5;
			this.PlanVariantsVComboBox.VItems = null;
			this.PlanVariantsVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PlanVariantsVComboBoxChange);
			// 
			// FormulaVariantVEditPanel
			// 
			this.FormulaVariantVEditPanel.Bitmap = null;
			this.FormulaVariantVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormulaVariantVEditPanel.Location = new System.Drawing.Point(124, 116);
			this.FormulaVariantVEditPanel.MaxLength = 32767;
			this.FormulaVariantVEditPanel.Name = "FormulaVariantVEditPanel";
			this.FormulaVariantVEditPanel.Required = false;
			this.FormulaVariantVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FormulaVariantVEditPanel.Size = new System.Drawing.Size(150, 21);
			this.FormulaVariantVEditPanel.TabIndex = 6;
			this.FormulaVariantVEditPanel.OnPanelExit += new PanelExitEventHandler(this.FormulaVariantVEditPanelPanelExit);
			this.FormulaVariantVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.FormulaVariantVEditPanelButtonClick);
			this.FormulaVariantVEditPanel.OnEditChange += new ChangeEventHandler(this.FormulaVariantVEditPanelEditChange);
			// 
			// TntTabSheetAmountsDetails
			// 
			this.TntTabSheetAmountsDetails.Controls.Add(this.VSumDetailListFrame1);
			this.TntTabSheetAmountsDetails.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheetAmountsDetails.Name = "TntTabSheetAmountsDetails";
			this.TntTabSheetAmountsDetails.Size = new System.Drawing.Size(965, 485);
			this.TntTabSheetAmountsDetails.TabIndex = 4;
			this.TntTabSheetAmountsDetails.Text = "Details of calculation";
			this.TntTabSheetAmountsDetails.UseVisualStyleBackColor = true;
			// 
			// VSumDetailListFrame1
			// 
			this.VSumDetailListFrame1.BackColor = System.Drawing.SystemColors.Control;
			this.VSumDetailListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VSumDetailListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VSumDetailListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VSumDetailListFrame1.Name = "VSumDetailListFrame1";
			this.VSumDetailListFrame1.Size = new System.Drawing.Size(965, 485);
			this.VSumDetailListFrame1.TabIndex = 0;
			// 
			// TntTabSheetAmounts
			// 
			this.TntTabSheetAmounts.BackColor = System.Drawing.SystemColors.Control;
			this.TntTabSheetAmounts.Controls.Add(this.VSumListFrame1);
			this.TntTabSheetAmounts.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheetAmounts.Name = "TntTabSheetAmounts";
			this.TntTabSheetAmounts.Size = new System.Drawing.Size(965, 485);
			this.TntTabSheetAmounts.TabIndex = 3;
			this.TntTabSheetAmounts.Text = "CC/CU Amounts";
			// 
			// VSumListFrame1
			// 
			this.VSumListFrame1.BackColor = System.Drawing.SystemColors.Control;
			this.VSumListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VSumListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VSumListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VSumListFrame1.Name = "VSumListFrame1";
			this.VSumListFrame1.Size = new System.Drawing.Size(965, 485);
			this.VSumListFrame1.TabIndex = 0;
			// 
			// TntTabSheetResult
			// 
			this.TntTabSheetResult.Controls.Add(this.VResultListFrame1);
			this.TntTabSheetResult.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheetResult.Name = "TntTabSheetResult";
			this.TntTabSheetResult.Size = new System.Drawing.Size(965, 485);
			this.TntTabSheetResult.TabIndex = 2;
			this.TntTabSheetResult.Text = "Result";
			this.TntTabSheetResult.UseVisualStyleBackColor = true;
			// 
			// VResultListFrame1
			// 
			this.VResultListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VResultListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VResultListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VResultListFrame1.Name = "VResultListFrame1";
			this.VResultListFrame1.Size = new System.Drawing.Size(965, 485);
			this.VResultListFrame1.TabIndex = 0;
			// 
			// TntTabSheetOrder
			// 
			this.TntTabSheetOrder.BackColor = System.Drawing.SystemColors.Control;
			this.TntTabSheetOrder.Controls.Add(this.DownTntSpeedButton);
			this.TntTabSheetOrder.Controls.Add(this.UpTntSpeedButton);
			this.TntTabSheetOrder.Controls.Add(this.VLabel6);
			this.TntTabSheetOrder.Controls.Add(this.VLabel11);
			this.TntTabSheetOrder.Controls.Add(this.VariantVGrid);
			this.TntTabSheetOrder.Controls.Add(this.SelectionVGrid);
			this.TntTabSheetOrder.Controls.Add(this.AddTntBitBtn);
			this.TntTabSheetOrder.Controls.Add(this.RemoveTntBitBtn);
			this.TntTabSheetOrder.Controls.Add(this.TntButton1);
			this.TntTabSheetOrder.Controls.Add(this.TntButton2);
			this.TntTabSheetOrder.Location = new System.Drawing.Point(4, 22);
			this.TntTabSheetOrder.Name = "TntTabSheetOrder";
			this.TntTabSheetOrder.Size = new System.Drawing.Size(965, 485);
			this.TntTabSheetOrder.TabIndex = 1;
			this.TntTabSheetOrder.Text = "Order";
			// 
			// DownTntSpeedButton
			// 
			this.DownTntSpeedButton.ImageIndex = 21;
			this.DownTntSpeedButton.ImageList = this.BaseImageListSmall;
			this.DownTntSpeedButton.Location = new System.Drawing.Point(320, 240);
			this.DownTntSpeedButton.Name = "DownTntSpeedButton";
			this.DownTntSpeedButton.Size = new System.Drawing.Size(25, 59);
			this.DownTntSpeedButton.TabIndex = 7;
			this.DownTntSpeedButton.TabStop = false;
			this.DownTntSpeedButton.Click += new System.EventHandler(this.DownTntSpeedButtonClick);
			// 
			// UpTntSpeedButton
			// 
			this.UpTntSpeedButton.ImageIndex = 20;
			this.UpTntSpeedButton.ImageList = this.BaseImageListSmall;
			this.UpTntSpeedButton.Location = new System.Drawing.Point(320, 177);
			this.UpTntSpeedButton.Name = "UpTntSpeedButton";
			this.UpTntSpeedButton.Size = new System.Drawing.Size(25, 57);
			this.UpTntSpeedButton.TabIndex = 6;
			this.UpTntSpeedButton.TabStop = false;
			this.UpTntSpeedButton.Click += new System.EventHandler(this.UpTntSpeedButtonClick);
			// 
			// VLabel6
			// 
			this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel6.AutoTruncate = true;
			this.VLabel6.BackColor = System.Drawing.Color.Transparent;
			this.VLabel6.CheckBox = null;
			this.VLabel6.FocusControl = null;
			this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.VLabel6.Location = new System.Drawing.Point(21, 26);
			this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel6.Name = "VLabel6";
			this.VLabel6.Size = new System.Drawing.Size(140, 13);
			this.VLabel6.TabIndex = 0;
			this.VLabel6.Text = "Selectable Formulavariants:";
			// 
			// VLabel11
			// 
			this.VLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel11.AutoTruncate = true;
			this.VLabel11.BackColor = System.Drawing.Color.Transparent;
			this.VLabel11.CheckBox = null;
			this.VLabel11.FocusControl = null;
			this.VLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.VLabel11.Location = new System.Drawing.Point(357, 26);
			this.VLabel11.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel11.Name = "VLabel11";
			this.VLabel11.Size = new System.Drawing.Size(132, 13);
			this.VLabel11.TabIndex = 1;
			this.VLabel11.Text = "Selected Formulavariants:";
			// 
			// VariantVGrid
			// 
			this.VariantVGrid.AdditionalExcelInfo = null;
			this.VariantVGrid.AdvanceOnEnter = true;
			this.VariantVGrid.AllowUserToResizeColumns = false;
			this.VariantVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.VariantVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VariantVGrid.ColumnHidden")));
			this.VariantVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VariantVGrid.ColumnHide")));
			System_Windows_Forms_DataGridViewColumn_arr2 = new System.Windows.Forms.DataGridViewColumn[2];
			System_Windows_Forms_DataGridViewColumn_arr2[0] = this.code_col;
			System_Windows_Forms_DataGridViewColumn_arr2[1] = this.desc_col;
			this.VariantVGrid.Columns.AddRange(System_Windows_Forms_DataGridViewColumn_arr2);
			this.VariantVGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.VariantVGrid.EditorMode = false;
			this.VariantVGrid.FixedCols = 0;
			this.VariantVGrid.GridImages = null;
			this.VariantVGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.VariantVGrid.Location = new System.Drawing.Point(21, 42);
			this.VariantVGrid.Name = "VariantVGrid";
			this.VariantVGrid.RowsCount = 1;
			this.VariantVGrid.RowTemplate.Height = 21;
			this.VariantVGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.VariantVGrid.ShowMaxMinDate = false;
			this.VariantVGrid.ShowZero = false;
			this.VariantVGrid.Size = new System.Drawing.Size(240, 353);
			this.VariantVGrid.Sortable = false;
			this.VariantVGrid.TabIndex = 0;
			this.VariantVGrid.TabStop = false;
			this.VariantVGrid.VFixedColumns = 0;
			this.VariantVGrid.VRowSelection = true;
			this.VariantVGrid.OnCanEditCell += new OnCanEditCellEvent(this.VariantVGridVOnCanEditCell);
			this.VariantVGrid.SelectionChanged += new System.EventHandler(this.VariantVGridVOnSelectionChanged);
			// 
			// code_col
			// 
			this.code_col.HeaderText = "Code";
			this.code_col.Name = "code_col";
			this.code_col.Width = 64;
			// 
			// desc_col
			// 
			this.desc_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.desc_col.HeaderText = "Beschreibung";
			this.desc_col.MinimumWidth = 100;
			this.desc_col.Name = "desc_col";
			// 
			// SelectionVGrid
			// 
			this.SelectionVGrid.AdditionalExcelInfo = null;
			this.SelectionVGrid.AdvanceOnEnter = true;
			this.SelectionVGrid.AllowUserToResizeColumns = false;
			this.SelectionVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.SelectionVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("SelectionVGrid.ColumnHidden")));
			this.SelectionVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("SelectionVGrid.ColumnHide")));
			System_Windows_Forms_DataGridViewColumn_arr = new System.Windows.Forms.DataGridViewColumn[2];
			System_Windows_Forms_DataGridViewColumn_arr[0] = this.code_col2;
			System_Windows_Forms_DataGridViewColumn_arr[1] = this.desc_col2;
			this.SelectionVGrid.Columns.AddRange(System_Windows_Forms_DataGridViewColumn_arr);
			this.SelectionVGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.SelectionVGrid.EditorMode = false;
			this.SelectionVGrid.FixedCols = 0;
			this.SelectionVGrid.GridImages = null;
			this.SelectionVGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.SelectionVGrid.Location = new System.Drawing.Point(354, 42);
			this.SelectionVGrid.Name = "SelectionVGrid";
			this.SelectionVGrid.RowsCount = 1;
			this.SelectionVGrid.RowTemplate.Height = 21;
			this.SelectionVGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.SelectionVGrid.ShowMaxMinDate = false;
			this.SelectionVGrid.ShowZero = false;
			this.SelectionVGrid.Size = new System.Drawing.Size(240, 353);
			this.SelectionVGrid.Sortable = false;
			this.SelectionVGrid.TabIndex = 1;
			this.SelectionVGrid.TabStop = false;
			this.SelectionVGrid.VFixedColumns = 0;
			this.SelectionVGrid.VRowSelection = true;
			this.SelectionVGrid.OnCellChanging += new OnCellChangingEvent(this.SelectionVGridVOnCellChanging);
			this.SelectionVGrid.OnRowChanging += new OnRowChangingEvent(this.SelectionVGridRowChanging);
			this.SelectionVGrid.OnCanEditCell += new OnCanEditCellEvent(this.SelectionVGridVOnCanEditCell);
			// 
			// code_col2
			// 
			this.code_col2.HeaderText = "Code";
			this.code_col2.Name = "code_col2";
			this.code_col2.Width = 64;
			// 
			// desc_col2
			// 
			this.desc_col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.desc_col2.HeaderText = "Beschreibung";
			this.desc_col2.MinimumWidth = 100;
			this.desc_col2.Name = "desc_col2";
			// 
			// AddTntBitBtn
			// 
			this.AddTntBitBtn.ImageIndex = 22;
			this.AddTntBitBtn.ImageList = this.BaseImageListSmall;
			this.AddTntBitBtn.Location = new System.Drawing.Point(270, 114);
			this.AddTntBitBtn.Name = "AddTntBitBtn";
			this.AddTntBitBtn.Size = new System.Drawing.Size(75, 25);
			this.AddTntBitBtn.TabIndex = 2;
			this.AddTntBitBtn.TabStop = false;
			this.AddTntBitBtn.Click += new System.EventHandler(this.AddTntBitBtnClick);
			// 
			// RemoveTntBitBtn
			// 
			this.RemoveTntBitBtn.ImageIndex = 19;
			this.RemoveTntBitBtn.ImageList = this.BaseImageListSmall;
			this.RemoveTntBitBtn.Location = new System.Drawing.Point(270, 146);
			this.RemoveTntBitBtn.Name = "RemoveTntBitBtn";
			this.RemoveTntBitBtn.Size = new System.Drawing.Size(75, 25);
			this.RemoveTntBitBtn.TabIndex = 3;
			this.RemoveTntBitBtn.TabStop = false;
			this.RemoveTntBitBtn.Click += new System.EventHandler(this.RemoveTntBitBtnClick);
			// 
			// TntButton1
			// 
			this.TntButton1.Location = new System.Drawing.Point(144, 394);
			this.TntButton1.Name = "TntButton1";
			this.TntButton1.Size = new System.Drawing.Size(117, 25);
			this.TntButton1.TabIndex = 4;
			this.TntButton1.Text = "sort";
			this.TntButton1.Click += new System.EventHandler(this.TntButton1Click);
			// 
			// TntButton2
			// 
			this.TntButton2.Location = new System.Drawing.Point(22, 394);
			this.TntButton2.Name = "TntButton2";
			this.TntButton2.Size = new System.Drawing.Size(121, 25);
			this.TntButton2.TabIndex = 5;
			this.TntButton2.Text = "load";
			this.TntButton2.Click += new System.EventHandler(this.TntButton2Click);
			// 
			// VPageControl1
			// 
			this.VPageControl1.ActivePage = this.TntTabSheetAmounts;
			this.VPageControl1.ActivePageIndex = 3;
			this.VPageControl1.Controls.Add(this.TntTabSheetDetails);
			this.VPageControl1.Controls.Add(this.TntTabSheetOrder);
			this.VPageControl1.Controls.Add(this.TntTabSheetResult);
			this.VPageControl1.Controls.Add(this.TntTabSheetAmounts);
			this.VPageControl1.Controls.Add(this.TntTabSheetAmountsDetails);
			this.VPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControl1.Location = new System.Drawing.Point(0, 0);
			this.VPageControl1.Name = "VPageControl1";
			this.VPageControl1.SelectedIndex = 0;
			this.VPageControl1.Size = new System.Drawing.Size(973, 511);
			this.VPageControl1.TabIndex = 0;
			this.VPageControl1.SelectedIndexChanged += new System.EventHandler(this.VPageControl1Change);
			// 
			// TVSessionDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VPageControl1);
			this.Controls.Add(this.DetailTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVSessionDetailFrame";
			this.Size = new System.Drawing.Size(973, 511);
			this.Load += new System.EventHandler(this.TVSessionDetailFrame_Load);
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
			this.TntTabSheetDetails.ResumeLayout(false);
			this.TntTabSheetDetails.PerformLayout();
			this.TntTabSheetAmountsDetails.ResumeLayout(false);
			this.TntTabSheetAmounts.ResumeLayout(false);
			this.TntTabSheetResult.ResumeLayout(false);
			this.TntTabSheetOrder.ResumeLayout(false);
			this.TntTabSheetOrder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VariantVGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SelectionVGrid)).EndInit();
			this.VPageControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		




		/// <summary>
		/// Handles the button captioned "load".
		/// </summary>
		private void TntButton2Click(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.LoadVariantGrid();
			}
		}
		




		/// <summary>
		/// Handles the button captioned "sort".
		/// </summary>
		private void TntButton1Click(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.SortVariantGrid();
			}
		}
		




		/// <summary>
		/// Which rows leave the selected list is decided by the state, not here.
		/// </summary>
		private void RemoveTntBitBtnClick(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.RemoveTntBitBtnClick();
			}
		}
		




		/// <summary>
		/// Which rows are added to the selected list is decided by the state from the variant grid.
		/// </summary>
		private void AddTntBitBtnClick(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.AddTntBitBtnClick();
			}
		}
		




		/// <summary>
		/// Allow is never changed, so the move always goes ahead.
		/// </summary>
		private void SelectionVGridVOnCellChanging(object sender, int OldRow, int OldCol, int NewRow, int NewCol, ref bool Allow)
		{
			if (mState != null)
			{
				// Any cell move in the selection grid marks the session as changed.
				mState.EnableSave();
			}
		}
		




		private void SelectionVGridVOnCanEditCell(Object Sender, System.Int32 ACol, System.Int32 ARow, ref System.Boolean CanEdit)
		{
			// Both grids are only for picking and ordering variants; cells are never edited in
			// place.
			CanEdit = false;
		}
		




		/// <summary>
		/// With three rows, NewRow 0 gives Up off and Down on, and NewRow 2 gives Up on and Down
		/// off; with no state set, the buttons are still updated.
		/// </summary>
		private void SelectionVGridRowChanging(Object Sender, int OldRow, int NewRow, ref System.Boolean Allow)
		{
			// Once the session is saved and not new, reordering is left alone and the up/down
			// buttons keep whatever state they had.
			if (mState != null && mState.IsNew() == false)
			{
				return;
			}
			// Up is enabled only below the first row and Down only above the last, so a one-row
			// grid disables both.
			UpTntSpeedButton.Enabled = NewRow > 0;
			DownTntSpeedButton.Enabled = NewRow < SelectionVGrid.RowCount - 1;
		}
		




		/// <summary>
		/// For a saved session the Remove button keeps whatever state it had.
		/// </summary>
		private void VariantVGridVOnSelectionChanged(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				if (mState.IsNew())
				{
					// Remove is offered only for a new session and only while something is
					// selected.
					RemoveTntBitBtn.Enabled = !mState.NoSelectedDatas();
				}
			}
		}
		




		private void VariantVGridVOnCanEditCell(Object Sender, System.Int32 ACol, System.Int32 ARow, ref System.Boolean CanEdit)
		{
			CanEdit = false;
		}
		




		/// <summary>
		/// Moves the selected row down in the selected list; the state does the reordering.
		/// </summary>
		private void DownTntSpeedButtonClick(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.DownTntSpeedButtonClick();
			}
		}
		




		/// <summary>
		/// Moves the selected row up in the selected list; the state does the reordering.
		/// </summary>
		private void UpTntSpeedButtonClick(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.UpTntSpeedButtonClick();
			}
		}
		




		private void BookingVCheckBoxClick(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		/// <summary>
		/// TextChanged fires on every keystroke, so EnableSave is called once per character typed.
		/// </summary>
		private void NoteVMemoChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		private void BookingTextVEditChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		private void ReferenceNoVEditChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		/// <summary>
		/// Leaving the panel triggers nothing; SelectFormulaVariantExit runs only from the button
		/// click below.
		/// </summary>
		private void FormulaVariantVEditPanelPanelExit(Object Sender)
		{
		}
		




		private void FormulaVariantVEditPanelEditChange(Object Sender)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		private void FormulaVariantVEditPanelButtonClick(Object Sender)
		{
			if (mState != null)
			{
				// The lookup runs first and its exit step after it, so the exit step sees the
				// variant just picked.
				mState.SelectFormulaVariant();
				mState.SelectFormulaVariantExit();
			}
		}
		




		private void PlanVariantsVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		private void AreasComboBoxChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// Plan variants depend on the area, so they are refilled whenever the area
				// changes.
				mState.FillPlanVariants();
				mState.EnableSave();
			}
		}
		




		/// <summary>
		/// The combo handlers listen to SelectionChangeCommitted, which a standard ComboBox raises
		/// only for user picks, so the code-driven "to" change in PeriodFromVComboBoxChange does
		/// not land here.
		/// </summary>
		private void PeriodToVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		private void PeriodFromVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
				// Keeps the range at one period by default: "to" follows the newly chosen "from"
				// index, which assumes both lists hold the same periods in the same order.
				PeriodToVComboBox.SelectedIndex = PeriodFromVComboBox.SelectedIndex;
			}
		}
		




		private void YearFromVComboBoxChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// The period lists depend on the costing year, so both are refilled before the
				// change is recorded as unsaved.
				mState.FillFromPeriodsComboBox();
				mState.FillToPeriodsComboBox();
				mState.EnableSave();
			}
		}
		




		private void NameVEditChange(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.EnableSave();
			}
		}
		




		/// <summary>
		/// Fires after the selected index has already changed, despite the name of the state method
		/// it calls.
		/// </summary>
		private void VPageControl1Change(Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.PageControlChanging();
			}
		}
		




		private void TVSessionDetailFrame_Load(object sender, System.EventArgs e)
		{
			// Runs on Load, after the designer has added all five tab pages.
			VPageControl1.InitializeOriginalState();
		}
		
		
		/// <summary>
		/// Lets exceptions that signal corrupted process state be caught inside this method.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// Runs in finally so the base control is disposed even when disposing the
					// component container throws.
					base.Dispose(true);
				}
			}
			else
			{
				// Called from a finalizer; the component container is not touched, because managed
				// objects may already be gone.
				base.Dispose(false);
			}
		}//Dispose()
		



	}//class TVSessionDetailFrame
}//namespace VFormulaSession
