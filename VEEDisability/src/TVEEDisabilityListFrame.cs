/*
 * Builds a filter tab, a twelve-column grid and a popup menu, then forwards what the user does to
 * an EEDisabilityListState held in mState. InitializeComponent creates the controls and hooks five
 * actions, the clear button, grid cell painting and VObjectDetails1 messages to the handlers at
 * the end of the class. Handlers only act once SetState has stored a state. A message from
 * VObjectDetails1 sets the controller's entry values and then switches the state. Dispose unhooks
 * the message handler before it releases the components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using ForwardSoftware.Windows.Forms;
using PComponents;

namespace VEEDisability
{
	/// <summary>
	/// List frame for severe-disability records. It holds no logic of its own: every action, filter
	/// reset and cell paint is forwarded to the list state set through SetState.
	/// </summary>
	public class TVEEDisabilityListFrame : ImageListUserControl
	{
		private SharedImageList1 sharedImageList11;
		/// <summary>
		/// Taken from sharedImageList11 and used by both PageControl1 and ActionList1, so the
		/// ImageIndex values on the tab and on the actions point into this one list.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		/// <summary>
		/// Gets twelve columns, from personnel number and name through the effective and validity
		/// dates to entry and exit, and shows TablePopupMenu as its context menu.
		/// </summary>
		public VarCom10.VStateGrid Grid;
		private VarCom10.TVLabel IssueOfficeOfProofVLabel;
		private VarCom10.TVLabel tvLabel1;
    private VarCom10.TVLabel ReferenceNoProofVLabel;
    private VarCom10.TVLabel PersonGroupDisabilityVLabel;
    public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage TabSheet1;
		public VarCom10.TVLabel PersNumberVLabel;
		public VarCom10.TVLabel SurnameVLabel;
		public VarCom10.TVLabel FixedDateOfWithDrawalVLabel;
		public VarCom10.TVLabel IdCardNumberVLabel;
		public VarCom10.TVNumberField PersNumberVNumberField;
		public VarCom10.TVEdit SurnameVEdit;
		public VarCom10.TVDateField FixedDateOfWithDrawalVDateField;
		public VarCom10.TVComboBox PersonGroupDisabilityVComboBox;
		public VarCom10.TVComboBox IssueOfficeOfProofVComboBox;
		public VarCom10.TVEdit IdCardNumberVEdit;
		public VarCom10.TVEdit ReferenceNoProofVEdit;
		public System.Windows.Forms.Button ClearFilterFieldsButton;
		public TPTopPanel PTopPanel1;
		/// <summary>
		/// Holds the five actions and stays hidden. SetAction binds each popup menu item to one of
		/// them, and each action's Execute event leads to one of the handlers below.
		/// </summary>
		public TTntActionList ActionList1;
		public TTntAction HistoryAction;
		public TTntAction EffectiveAction;
		public TTntAction DeleteAction;
		public TTntAction DetailAction;
		public TTntAction NewAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem History1;
		public System.Windows.Forms.ToolStripMenuItem Effective1;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public VarCom10.TVTranslator VTranslator1;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_column_11;
		/// <summary>
		/// Its OnReceiveMessage event is the only route by which VObjectDetails1ReceiveMessage gets
		/// called. DisposeComponents removes that hook again.
		/// </summary>
		public VarCom10.TVObjectDetails VObjectDetails1;
		
		/// <remarks> 
		/// Required designer variable.
		///</remarks>
		private System.ComponentModel.IContainer components;
			
		/// <summary>
		/// The frame never creates this state and never disposes it; it is only read by the
		/// handlers below.
		/// </summary>
		private EEDisabilityListState mState;			
		public TVEEDisabilityListFrame() : base()
		{
			try
			{
				//
				// Required for Windows.Forms Class Composition Designer support
				//
				InitializeComponent();
			}			
			catch
			{
				// Releases whatever InitializeComponent managed to create before the exception
				// leaves the constructor, since the caller never gets an instance to dispose.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Must be called before New, Detail or Delete can run, because those handlers use mState
		/// without a null check. The other handlers do nothing until it is set.
		/// </summary>
		public void SetState(EEDisabilityListState state)
		{
		  // Replaces any earlier state. Passing null makes the guarded handlers do nothing again.
		  mState = state;
		}
			
		//	<summary>
		//	Clean up any resources being used
		//	</summary>
		private void DisposeComponents()
		{
			// Unhooks the handler first, so that no message can reach this frame while its
			// components are being disposed.
			VObjectDetails1.OnReceiveMessage -= new MasterMessageEvent(VObjectDetails1ReceiveMessage);
			if (components != null)
			{
				components.Dispose();
			}
		}
		
		#region Component Designer generated code
		
		/// <remarks> 
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		///</remarks>
		private void InitializeComponent()
		{
      System.Windows.Forms.DataGridViewColumn[] GridColumnArray = null;
      System.Windows.Forms.ToolStripItem[] TablePopupMenuItems = null;
      System.Windows.Forms.DataGridViewCellStyle Grid_Style_0 = null;
      System.Windows.Forms.DataGridViewCellStyle Grid_Style_1 = null;
      System.ComponentModel.ComponentResourceManager resources = null;

      this.components = new System.ComponentModel.Container();
      Grid_Style_0 = new System.Windows.Forms.DataGridViewCellStyle();
      Grid_Style_1 = new System.Windows.Forms.DataGridViewCellStyle();
      resources = new System.ComponentModel.ComponentResourceManager(typeof(TVEEDisabilityListFrame));
      this.Panel_Aligner = new VarCom10.TVPanel();
      this.tvLabel1 = new VarCom10.TVLabel();
      this.Grid = new VarCom10.VStateGrid();
      this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
      this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.History1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Effective1 = new System.Windows.Forms.ToolStripMenuItem();
      this.New1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      this.PageControl1 = new VarCom10.TVPageControl();
      this.TabSheet1 = new System.Windows.Forms.TabPage();
      this.IssueOfficeOfProofVLabel = new VarCom10.TVLabel();
      this.PersonGroupDisabilityVLabel = new VarCom10.TVLabel();
      this.ReferenceNoProofVLabel = new VarCom10.TVLabel();
      this.PersNumberVLabel = new VarCom10.TVLabel();
      this.SurnameVLabel = new VarCom10.TVLabel();
      this.FixedDateOfWithDrawalVLabel = new VarCom10.TVLabel();
      this.IdCardNumberVLabel = new VarCom10.TVLabel();
      this.PersNumberVNumberField = new VarCom10.TVNumberField();
      this.SurnameVEdit = new VarCom10.TVEdit();
      this.FixedDateOfWithDrawalVDateField = new VarCom10.TVDateField();
      this.PersonGroupDisabilityVComboBox = new VarCom10.TVComboBox();
      this.IssueOfficeOfProofVComboBox = new VarCom10.TVComboBox();
      this.IdCardNumberVEdit = new VarCom10.TVEdit();
      this.ReferenceNoProofVEdit = new VarCom10.TVEdit();
      this.ClearFilterFieldsButton = new System.Windows.Forms.Button();
      this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
      this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
      this.PTopPanel1 = new PComponents.TPTopPanel();
      this.ActionList1 = new VarCom10.TTntActionList(this.components);
      this.HistoryAction = new Burkovsky.Controls.TTntAction();
      this.EffectiveAction = new Burkovsky.Controls.TTntAction();
      this.NewAction = new Burkovsky.Controls.TTntAction();
      this.DetailAction = new Burkovsky.Controls.TTntAction();
      this.DeleteAction = new Burkovsky.Controls.TTntAction();
      this.VTranslator1 = new VarCom10.TVTranslator();
      this.VObjectDetails1 = new VarCom10.TVObjectDetails();
      this.Panel_Aligner.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.TablePopupMenu.SuspendLayout();
      this.PageControl1.SuspendLayout();
      this.TabSheet1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
      this.SuspendLayout();
      // 
      // Panel_Aligner
      // 
      this.ActionList1.SetAction(this.Panel_Aligner, null);
      this.Panel_Aligner.Caption = null;
      this.Panel_Aligner.Controls.Add(this.tvLabel1);
      this.Panel_Aligner.Controls.Add(this.Grid);
      this.Panel_Aligner.Controls.Add(this.PageControl1);
      this.Panel_Aligner.Controls.Add(this.PTopPanel1);
      this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
      this.Panel_Aligner.Name = "Panel_Aligner";
      this.Panel_Aligner.ShouldTranslate = true;
      this.Panel_Aligner.Size = new System.Drawing.Size(858, 468);
      this.Panel_Aligner.TabIndex = 0;
      this.Panel_Aligner.Text = null;
      // 
      // tvLabel1
      // 
      this.tvLabel1.AutoSize = false;
      this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tvLabel1.AutoTruncate = false;
      this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
      this.tvLabel1.CheckBox = null;
      this.tvLabel1.FocusControl = null;
      this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tvLabel1.Location = new System.Drawing.Point(346, 301);
      this.tvLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.tvLabel1.Name = "tvLabel1";
      this.tvLabel1.Size = new System.Drawing.Size(0, 40);
      this.tvLabel1.TabIndex = 4;
      this.tvLabel1.Text = "tvLabel1";
      this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Grid
      // 
      this.Grid.AdditionalExcelInfo = null;
      this.Grid.AdvanceOnEnter = true;
      Grid_Style_0.BackColor = System.Drawing.SystemColors.Info;
      Grid_Style_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.AlternatingRowsDefaultCellStyle = Grid_Style_0;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      Grid_Style_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
      Grid_Style_1.BackColor = System.Drawing.SystemColors.Control;
      Grid_Style_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Grid_Style_1.ForeColor = System.Drawing.SystemColors.WindowText;
      Grid_Style_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      Grid_Style_1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      Grid_Style_1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = Grid_Style_1;
      this.Grid.ColumnHeadersHeight = 35;
      this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
      this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
      GridColumnArray = new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5,
            this.Grid_column_6,
            this.Grid_column_7,
            this.Grid_column_8,
            this.Grid_column_9,
            this.Grid_column_10,
            this.Grid_column_11};
      this.Grid.Columns.AddRange(GridColumnArray);
      this.Grid.ContextMenuStrip = this.TablePopupMenu;
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EditorMode = false;
      this.Grid.FixedCols = 0;
      this.Grid.GridImages = null;
      this.Grid.Location = new System.Drawing.Point(0, 178);
      this.Grid.Name = "Grid";
      this.Grid.RowsCount = 1;
      this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.RowTemplate.Height = 21;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid.ShowMaxMinDate = false;
      this.Grid.ShowZero = false;
      this.Grid.Size = new System.Drawing.Size(858, 290);
      this.Grid.TabIndex = 3;
      this.Grid.VFixedColumns = 0;
      this.Grid.VRowSelection = false;
      this.Grid.CellPainting += GridDrawCell;
      // 
      // Grid_column_0
      // 
      this.Grid_column_0.HeaderText = "Pers.-Nr.";
      this.Grid_column_0.Name = "Grid_column_0";
      this.Grid_column_0.Width = 64;
      // 
      // Grid_column_1
      // 
      this.Grid_column_1.HeaderText = "Name, Vorname";
      this.Grid_column_1.Name = "Grid_column_1";
      this.Grid_column_1.Width = 182;
      // 
      // Grid_column_2
      // 
      this.Grid_column_2.HeaderText = "wirksam ab";
      this.Grid_column_2.Name = "Grid_column_2";
      this.Grid_column_2.Width = 66;
      // 
      // Grid_column_3
      // 
      this.Grid_column_3.HeaderText = "wirksam bis";
      this.Grid_column_3.Name = "Grid_column_3";
      this.Grid_column_3.Width = 67;
      // 
      // Grid_column_4
      // 
      this.Grid_column_4.HeaderText = "gültig ab";
      this.Grid_column_4.Name = "Grid_column_4";
      this.Grid_column_4.Width = 64;
      // 
      // Grid_column_5
      // 
      this.Grid_column_5.HeaderText = "gültig bis";
      this.Grid_column_5.Name = "Grid_column_5";
      this.Grid_column_5.Width = 64;
      // 
      // Grid_column_6
      // 
      this.Grid_column_6.HeaderText = "SB-Ausweis-Nr.";
      this.Grid_column_6.Name = "Grid_column_6";
      this.Grid_column_6.Width = 80;
      // 
      // Grid_column_7
      // 
      this.Grid_column_7.HeaderText = "Geschäftszeichen des Nachweises";
      this.Grid_column_7.Name = "Grid_column_7";
      this.Grid_column_7.Width = 95;
      // 
      // Grid_column_8
      // 
      this.Grid_column_8.HeaderText = "Personengruppe der Behinderung";
      this.Grid_column_8.Name = "Grid_column_8";
      // 
      // Grid_column_9
      // 
      this.Grid_column_9.HeaderText = "Ausstellende Dienststelle des Nachweises";
      this.Grid_column_9.MinimumWidth = 50;
      this.Grid_column_9.Name = "Grid_column_9";
      this.Grid_column_9.Width = 200;
      // 
      // Grid_column_10
      // 
      this.Grid_column_10.HeaderText = "Eintritt";
      this.Grid_column_10.Name = "Grid_column_10";
      this.Grid_column_10.Width = 72;
      // 
      // Grid_column_11
      // 
      this.Grid_column_11.HeaderText = "Austritt";
      this.Grid_column_11.Name = "Grid_column_11";
      this.Grid_column_11.Width = 72;
      // 
      // TablePopupMenu
      // 
      TablePopupMenuItems = new System.Windows.Forms.ToolStripItem[] {
            this.History1,
            this.Effective1,
            this.New1,
            this.Detail1,
            this.Delete1};
      this.TablePopupMenu.Items.AddRange(TablePopupMenuItems);
      this.TablePopupMenu.Name = "TablePopupMenu";
      this.TablePopupMenu.Size = new System.Drawing.Size(199, 114);
      // 
      // History1
      // 
      this.ActionList1.SetAction(this.History1, this.HistoryAction);
      this.History1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.History1.Image = ((System.Drawing.Image)(resources.GetObject("History1.Image")));
      this.History1.ImageTransparentColor = System.Drawing.Color.White;
      this.History1.Name = "History1";
      this.History1.Size = new System.Drawing.Size(198, 22);
      this.History1.Text = "Aktuell wirksame Werte";
      this.History1.ToolTipText = "Aktuell wirksame Werte";
      // 
      // Effective1
      // 
      this.ActionList1.SetAction(this.Effective1, this.EffectiveAction);
      this.Effective1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.Effective1.Image = ((System.Drawing.Image)(resources.GetObject("Effective1.Image")));
      this.Effective1.ImageTransparentColor = System.Drawing.Color.White;
      this.Effective1.Name = "Effective1";
      this.Effective1.Size = new System.Drawing.Size(198, 22);
      this.Effective1.Text = "Komplette Historie";
      this.Effective1.ToolTipText = "Komplette Historie";
      // 
      // New1
      // 
      this.ActionList1.SetAction(this.New1, this.NewAction);
      this.New1.ImageTransparentColor = System.Drawing.Color.White;
      this.New1.Name = "New1";
      this.New1.Size = new System.Drawing.Size(198, 22);
      this.New1.Text = "Neu";
      // 
      // Detail1
      // 
      this.ActionList1.SetAction(this.Detail1, this.DetailAction);
      this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
      this.Detail1.Name = "Detail1";
      this.Detail1.Size = new System.Drawing.Size(198, 22);
      this.Detail1.Text = "Detail";
      // 
      // Delete1
      // 
      this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
      this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
      this.Delete1.Name = "Delete1";
      this.Delete1.Size = new System.Drawing.Size(198, 22);
      this.Delete1.Text = "Löschen";
      // 
      // PageControl1
      // 
      this.PageControl1.ActivePage = this.TabSheet1;
      this.PageControl1.ActivePageIndex = 0;
      this.PageControl1.Controls.Add(this.TabSheet1);
      this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.PageControl1.ImageList = this.BaseImageListSmall;
      this.PageControl1.Location = new System.Drawing.Point(0, 65);
      this.PageControl1.Name = "PageControl1";
      this.PageControl1.SelectedIndex = 0;
      this.PageControl1.Size = new System.Drawing.Size(858, 113);
      this.PageControl1.TabIndex = 0;
      // 
      // TabSheet1
      // 
      this.ActionList1.SetAction(this.TabSheet1, null);
      this.TabSheet1.Controls.Add(this.IssueOfficeOfProofVLabel);
      this.TabSheet1.Controls.Add(this.PersonGroupDisabilityVLabel);
      this.TabSheet1.Controls.Add(this.ReferenceNoProofVLabel);
      this.TabSheet1.Controls.Add(this.PersNumberVLabel);
      this.TabSheet1.Controls.Add(this.SurnameVLabel);
      this.TabSheet1.Controls.Add(this.FixedDateOfWithDrawalVLabel);
      this.TabSheet1.Controls.Add(this.IdCardNumberVLabel);
      this.TabSheet1.Controls.Add(this.PersNumberVNumberField);
      this.TabSheet1.Controls.Add(this.SurnameVEdit);
      this.TabSheet1.Controls.Add(this.FixedDateOfWithDrawalVDateField);
      this.TabSheet1.Controls.Add(this.PersonGroupDisabilityVComboBox);
      this.TabSheet1.Controls.Add(this.IssueOfficeOfProofVComboBox);
      this.TabSheet1.Controls.Add(this.IdCardNumberVEdit);
      this.TabSheet1.Controls.Add(this.ReferenceNoProofVEdit);
      this.TabSheet1.Controls.Add(this.ClearFilterFieldsButton);
      this.TabSheet1.ImageIndex = 13;
      this.TabSheet1.Location = new System.Drawing.Point(4, 23);
      this.TabSheet1.Name = "TabSheet1";
      this.TabSheet1.Size = new System.Drawing.Size(850, 86);
      this.TabSheet1.TabIndex = 0;
      this.TabSheet1.Text = "Allgemeines";
      // 
      // IssueOfficeOfProofVLabel
      // 
      this.IssueOfficeOfProofVLabel.AutoSize = false;
      this.IssueOfficeOfProofVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.IssueOfficeOfProofVLabel.AutoTruncate = false;
      this.IssueOfficeOfProofVLabel.BackColor = System.Drawing.Color.Transparent;
      this.IssueOfficeOfProofVLabel.CheckBox = null;
      this.IssueOfficeOfProofVLabel.FocusControl = null;
      this.IssueOfficeOfProofVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.IssueOfficeOfProofVLabel.Location = new System.Drawing.Point(506, 53);
      this.IssueOfficeOfProofVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.IssueOfficeOfProofVLabel.Name = "IssueOfficeOfProofVLabel";
      this.IssueOfficeOfProofVLabel.Size = new System.Drawing.Size(73, 26);
      this.IssueOfficeOfProofVLabel.TabIndex = 8;
      this.IssueOfficeOfProofVLabel.Text = "Ausstellende Dienststelle";
      this.IssueOfficeOfProofVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PersonGroupDisabilityVLabel
      // 
      this.PersonGroupDisabilityVLabel.AutoSize = false;
      this.PersonGroupDisabilityVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PersonGroupDisabilityVLabel.AutoTruncate = false;
      this.PersonGroupDisabilityVLabel.BackColor = System.Drawing.Color.Transparent;
      this.PersonGroupDisabilityVLabel.CheckBox = null;
      this.PersonGroupDisabilityVLabel.FocusControl = null;
      this.PersonGroupDisabilityVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PersonGroupDisabilityVLabel.Location = new System.Drawing.Point(490, 7);
      this.PersonGroupDisabilityVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.PersonGroupDisabilityVLabel.Name = "PersonGroupDisabilityVLabel";
      this.PersonGroupDisabilityVLabel.Size = new System.Drawing.Size(90, 26);
      this.PersonGroupDisabilityVLabel.TabIndex = 5;
      this.PersonGroupDisabilityVLabel.Text = "Personengruppe der Behinderung";
      this.PersonGroupDisabilityVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ReferenceNoProofVLabel
      // 
      this.ReferenceNoProofVLabel.AutoSize = false;
      this.ReferenceNoProofVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ReferenceNoProofVLabel.AutoTruncate = false;
      this.ReferenceNoProofVLabel.BackColor = System.Drawing.Color.Transparent;
      this.ReferenceNoProofVLabel.CheckBox = null;
      this.ReferenceNoProofVLabel.FocusControl = null;
      this.ReferenceNoProofVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ReferenceNoProofVLabel.Location = new System.Drawing.Point(191, 53);
      this.ReferenceNoProofVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.ReferenceNoProofVLabel.Name = "ReferenceNoProofVLabel";
      this.ReferenceNoProofVLabel.Size = new System.Drawing.Size(95, 26);
      this.ReferenceNoProofVLabel.TabIndex = 4;
      this.ReferenceNoProofVLabel.Text = "Geschäftszeichen des Nachweises";
      this.ReferenceNoProofVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PersNumberVLabel
      // 
      this.PersNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PersNumberVLabel.AutoTruncate = false;
      this.PersNumberVLabel.BackColor = System.Drawing.Color.Transparent;
      this.PersNumberVLabel.CheckBox = null;
      this.PersNumberVLabel.FocusControl = null;
      this.PersNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PersNumberVLabel.Location = new System.Drawing.Point(40, 14);
      this.PersNumberVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.PersNumberVLabel.Name = "PersNumberVLabel";
      this.PersNumberVLabel.Size = new System.Drawing.Size(51, 13);
      this.PersNumberVLabel.TabIndex = 0;
      this.PersNumberVLabel.Text = "Pers.-Nr.";
      this.PersNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // SurnameVLabel
      // 
      this.SurnameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.SurnameVLabel.AutoTruncate = false;
      this.SurnameVLabel.BackColor = System.Drawing.Color.Transparent;
      this.SurnameVLabel.CheckBox = null;
      this.SurnameVLabel.FocusControl = null;
      this.SurnameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SurnameVLabel.Location = new System.Drawing.Point(253, 14);
      this.SurnameVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.SurnameVLabel.Name = "SurnameVLabel";
      this.SurnameVLabel.Size = new System.Drawing.Size(34, 13);
      this.SurnameVLabel.TabIndex = 1;
      this.SurnameVLabel.Text = "Name";
      // 
      // FixedDateOfWithDrawalVLabel
      // 
      this.FixedDateOfWithDrawalVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.FixedDateOfWithDrawalVLabel.AutoTruncate = false;
      this.FixedDateOfWithDrawalVLabel.BackColor = System.Drawing.Color.Transparent;
      this.FixedDateOfWithDrawalVLabel.CheckBox = null;
      this.FixedDateOfWithDrawalVLabel.FocusControl = null;
      this.FixedDateOfWithDrawalVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FixedDateOfWithDrawalVLabel.Location = new System.Drawing.Point(6, 37);
      this.FixedDateOfWithDrawalVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.FixedDateOfWithDrawalVLabel.Name = "FixedDateOfWithDrawalVLabel";
      this.FixedDateOfWithDrawalVLabel.Size = new System.Drawing.Size(85, 13);
      this.FixedDateOfWithDrawalVLabel.TabIndex = 2;
      this.FixedDateOfWithDrawalVLabel.Text = "Stichtag Austritt";
      // 
      // IdCardNumberVLabel
      // 
      this.IdCardNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.IdCardNumberVLabel.AutoTruncate = false;
      this.IdCardNumberVLabel.BackColor = System.Drawing.Color.Transparent;
      this.IdCardNumberVLabel.CheckBox = null;
      this.IdCardNumberVLabel.FocusControl = null;
      this.IdCardNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.IdCardNumberVLabel.Location = new System.Drawing.Point(206, 37);
      this.IdCardNumberVLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.IdCardNumberVLabel.Name = "IdCardNumberVLabel";
      this.IdCardNumberVLabel.Size = new System.Drawing.Size(81, 13);
      this.IdCardNumberVLabel.TabIndex = 5;
      this.IdCardNumberVLabel.Text = "SB-Ausweis-Nr.";
      // 
      // PersNumberVNumberField
      // 
      this.PersNumberVNumberField.DecimalPlaces = 0;
      this.PersNumberVNumberField.EmptyValueAllowed = false;
      this.PersNumberVNumberField.IntegerOnly = true;
      this.PersNumberVNumberField.Location = new System.Drawing.Point(95, 10);
      this.PersNumberVNumberField.MinDigits = 0;
      this.PersNumberVNumberField.Name = "PersNumberVNumberField";
      this.PersNumberVNumberField.PositiveValuesOnly = true;
      this.PersNumberVNumberField.Required = false;
      this.PersNumberVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.PersNumberVNumberField.ShowThousandSeparator = false;
      this.PersNumberVNumberField.ShowZero = false;
      this.PersNumberVNumberField.Size = new System.Drawing.Size(81, 21);
      this.PersNumberVNumberField.TabIndex = 0;
      this.PersNumberVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // SurnameVEdit
      // 
      this.SurnameVEdit.Location = new System.Drawing.Point(291, 10);
      this.SurnameVEdit.Name = "SurnameVEdit";
      this.SurnameVEdit.Required = false;
      this.SurnameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.SurnameVEdit.Size = new System.Drawing.Size(195, 21);
      this.SurnameVEdit.TabIndex = 1;
      // 
      // FixedDateOfWithDrawalVDateField
      // 
      this.FixedDateOfWithDrawalVDateField.Location = new System.Drawing.Point(95, 33);
      this.FixedDateOfWithDrawalVDateField.Name = "FixedDateOfWithDrawalVDateField";
      this.FixedDateOfWithDrawalVDateField.Required = false;
      this.FixedDateOfWithDrawalVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.FixedDateOfWithDrawalVDateField.Size = new System.Drawing.Size(65, 21);
      this.FixedDateOfWithDrawalVDateField.TabIndex = 3;
      // 
      // PersonGroupDisabilityVComboBox
      // 
      this.PersonGroupDisabilityVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
      this.PersonGroupDisabilityVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.PersonGroupDisabilityVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.PersonGroupDisabilityVComboBox.Delimiter = '|';
      this.PersonGroupDisabilityVComboBox.DropDownColumns = 1;
      this.PersonGroupDisabilityVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PersonGroupDisabilityVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PersonGroupDisabilityVComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
      this.PersonGroupDisabilityVComboBox.ItemHeight = 13;
      this.PersonGroupDisabilityVComboBox.ItemIndex = -1;
      this.PersonGroupDisabilityVComboBox.LicenseCode = null;
      this.PersonGroupDisabilityVComboBox.Location = new System.Drawing.Point(584, 10);
      this.PersonGroupDisabilityVComboBox.Name = "PersonGroupDisabilityVComboBox";
      this.PersonGroupDisabilityVComboBox.OldIndex = 0;
      this.PersonGroupDisabilityVComboBox.Required = false;
      this.PersonGroupDisabilityVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.PersonGroupDisabilityVComboBox.Size = new System.Drawing.Size(195, 21);
      this.PersonGroupDisabilityVComboBox.TabIndex = 2;
      this.PersonGroupDisabilityVComboBox.VItems = null;
      // 
      // IssueOfficeOfProofVComboBox
      // 
      this.IssueOfficeOfProofVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
      this.IssueOfficeOfProofVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.IssueOfficeOfProofVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.IssueOfficeOfProofVComboBox.Delimiter = '|';
      this.IssueOfficeOfProofVComboBox.DropDownColumns = 1;
      this.IssueOfficeOfProofVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.IssueOfficeOfProofVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.IssueOfficeOfProofVComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
      this.IssueOfficeOfProofVComboBox.ItemHeight = 13;
      this.IssueOfficeOfProofVComboBox.ItemIndex = -1;
      this.IssueOfficeOfProofVComboBox.LicenseCode = null;
      this.IssueOfficeOfProofVComboBox.Location = new System.Drawing.Point(584, 56);
      this.IssueOfficeOfProofVComboBox.Name = "IssueOfficeOfProofVComboBox";
      this.IssueOfficeOfProofVComboBox.OldIndex = 0;
      this.IssueOfficeOfProofVComboBox.Required = false;
      this.IssueOfficeOfProofVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.IssueOfficeOfProofVComboBox.Size = new System.Drawing.Size(195, 21);
      this.IssueOfficeOfProofVComboBox.TabIndex = 6;
      this.IssueOfficeOfProofVComboBox.VItems = null;
      // 
      // IdCardNumberVEdit
      // 
      this.IdCardNumberVEdit.Location = new System.Drawing.Point(291, 33);
      this.IdCardNumberVEdit.Name = "IdCardNumberVEdit";
      this.IdCardNumberVEdit.Required = false;
      this.IdCardNumberVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.IdCardNumberVEdit.Size = new System.Drawing.Size(195, 21);
      this.IdCardNumberVEdit.TabIndex = 4;
      // 
      // ReferenceNoProofVEdit
      // 
      this.ReferenceNoProofVEdit.Location = new System.Drawing.Point(291, 56);
      this.ReferenceNoProofVEdit.Name = "ReferenceNoProofVEdit";
      this.ReferenceNoProofVEdit.Required = false;
      this.ReferenceNoProofVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.ReferenceNoProofVEdit.Size = new System.Drawing.Size(195, 21);
      this.ReferenceNoProofVEdit.TabIndex = 5;
      // 
      // ClearFilterFieldsButton
      // 
      this.ActionList1.SetAction(this.ClearFilterFieldsButton, null);
      this.ClearFilterFieldsButton.Location = new System.Drawing.Point(20, 57);
      this.ClearFilterFieldsButton.Name = "ClearFilterFieldsButton";
      this.ClearFilterFieldsButton.Size = new System.Drawing.Size(80, 25);
      this.ClearFilterFieldsButton.TabIndex = 7;
      this.ClearFilterFieldsButton.Text = "Felder leeren";
      this.ClearFilterFieldsButton.Click += new System.EventHandler(this.ClearFilterFieldsButtonClick);
      // 
      // PTopPanel1
      // 
      this.PTopPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.PTopPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PTopPanel1.KeyLabel = null;
      this.PTopPanel1.Left0 = 100;
      this.PTopPanel1.Location = new System.Drawing.Point(0, 0);
      this.PTopPanel1.MinimumSize = new System.Drawing.Size(695, 65);
      this.PTopPanel1.Name = "PTopPanel1";
      this.PTopPanel1.Size = new System.Drawing.Size(858, 65);
      this.PTopPanel1.TabIndex = 1;
      this.PTopPanel1.TopLabel = null;
      this.PTopPanel1.TopLabelVisible = false;
      this.PTopPanel1.Type = PComponents.TopPanelValues.tpDefault;
      this.PTopPanel1.VDateLabel = null;
      this.PTopPanel1.Visible = false;
      // 
      // ActionList1
      // 
      this.ActionList1.ActionImages = this.BaseImageListSmall;
      this.ActionList1.Actions.Add(this.DeleteAction);
      this.ActionList1.Actions.Add(this.DetailAction);
      this.ActionList1.Actions.Add(this.NewAction);
      this.ActionList1.Actions.Add(this.EffectiveAction);
      this.ActionList1.Actions.Add(this.HistoryAction);
      this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
      this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ActionList1.Location = new System.Drawing.Point(10, 10);
      this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.Name = "ActionList1";
      this.ActionList1.Size = new System.Drawing.Size(26, 26);
      this.ActionList1.TabIndex = 1;
      this.ActionList1.Visible = false;
      // 
      // HistoryAction
      // 
      this.HistoryAction.Category = "";
      this.HistoryAction.Checked = false;
      this.HistoryAction.ID = "HistoryAction";
      this.HistoryAction.ImageIndex = 33;
      this.HistoryAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.HistoryAction.Text = "Aktuell wirksame Werte";
      this.HistoryAction.ToolTipText = "Aktuell wirksame Werte";
      this.HistoryAction.Execute += new System.EventHandler(this.HistoryActionExecute);
      // 
      // EffectiveAction
      // 
      this.EffectiveAction.Category = "";
      this.EffectiveAction.Checked = false;
      this.EffectiveAction.ID = "EffectiveAction";
      this.EffectiveAction.ImageIndex = 48;
      this.EffectiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.EffectiveAction.Text = "Komplette Historie";
      this.EffectiveAction.ToolTipText = "Komplette Historie";
      this.EffectiveAction.Execute += new System.EventHandler(this.EffectiveActionExecute);
      // 
      // NewAction
      // 
      this.NewAction.Category = "";
      this.NewAction.Checked = false;
      this.NewAction.ID = "NewAction";
      this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.NewAction.Text = "Neu";
      this.NewAction.ToolTipText = "";
      this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
      // 
      // DetailAction
      // 
      this.DetailAction.Category = "";
      this.DetailAction.Checked = false;
      this.DetailAction.ID = "DetailAction";
      this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.DetailAction.Text = "Detail";
      this.DetailAction.ToolTipText = "";
      this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
      // 
      // DeleteAction
      // 
      this.DeleteAction.Category = "";
      this.DeleteAction.Checked = false;
      this.DeleteAction.ID = "DeleteAction";
      this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.DeleteAction.Text = "Löschen";
      this.DeleteAction.ToolTipText = "";
      this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
      // 
      // VTranslator1
      // 
      this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
      this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.VTranslator1.DifferentParent = null;
      this.VTranslator1.Location = new System.Drawing.Point(40, 10);
      this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.Module = "PYEEDisability";
      this.VTranslator1.Name = "VTranslator1";
      this.VTranslator1.ParentControl = this;
      this.VTranslator1.Size = new System.Drawing.Size(26, 26);
      this.VTranslator1.TabIndex = 2;
      // 
      // VObjectDetails1
      // 
      this.VObjectDetails1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VObjectDetails1.BackgroundImage")));
      this.VObjectDetails1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.VObjectDetails1.FormClassName = null;
      this.VObjectDetails1.ListStateGridName = null;
      this.VObjectDetails1.Location = new System.Drawing.Point(80, 10);
      this.VObjectDetails1.MaximumSize = new System.Drawing.Size(24, 24);
      this.VObjectDetails1.MinimumSize = new System.Drawing.Size(24, 24);
      this.VObjectDetails1.ModuleType = VarCom10.EnumModuleType.EModPY;
      this.VObjectDetails1.Name = "VObjectDetails1";
      this.VObjectDetails1.ObjectID = null;
      this.VObjectDetails1.OIDCompany = null;
      this.VObjectDetails1.PackageName = null;
      this.VObjectDetails1.Parameter = null;
      this.VObjectDetails1.Size = new System.Drawing.Size(24, 24);
      this.VObjectDetails1.SlaveComponentName = null;
      this.VObjectDetails1.SwitchToDetail = false;
      this.VObjectDetails1.TabIndex = 3;
      this.VObjectDetails1.UseExisting = false;
      this.VObjectDetails1.OnReceiveMessage += new VarCom10.MasterMessageEvent(this.VObjectDetails1ReceiveMessage);
      // 
      // TVEEDisabilityListFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Panel_Aligner);
      this.Controls.Add(this.ActionList1);
      this.Controls.Add(this.VTranslator1);
      this.Controls.Add(this.VObjectDetails1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TVEEDisabilityListFrame";
      this.Size = new System.Drawing.Size(858, 468);
      this.Panel_Aligner.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.TablePopupMenu.ResumeLayout(false);
      this.PageControl1.ResumeLayout(false);
      this.TabSheet1.ResumeLayout(false);
      this.TabSheet1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      this.ResumeLayout(false);
    }
		
		#endregion

		/// <summary>
		/// The message number is never read, so every message is handled the same way.
		/// </summary>
		private void VObjectDetails1ReceiveMessage(int message, object data)
		{
			// A message that arrives before SetState is dropped.
			if (mState != null)
			{
				// Both controller values are set before SetFromEntry, so the state sees them when
				// it switches. A data object that is not a PWorkflow throws InvalidCastException here.
				mState.mController.IsFromEntry = true;
				mState.mController.Workflow = (PersonnelBosEEWrapper.PWorkflow) data;
				mState.SetFromEntry();
			}
		}

		private void NewActionExecute(System.Object Sender, System.EventArgs e)
		{
			mState.mController.Create();
		}

		private void DetailActionExecute(System.Object Sender, System.EventArgs e)
		{
			// Detail moves the controller to its next page; no row or grid value is passed from
			// this frame.
			mState.mController.NextPage();
		}

		private void DeleteActionExecute(System.Object Sender, System.EventArgs e)
		{
			mState.mController.Delete();
		}

		private void EffectiveActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// Runs for EffectiveAction, which is bound to the popup item Effective1.
				mState.EffectiveList();
			}
		}

		private void HistoryActionExecute(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// Runs for HistoryAction, which is bound to the popup item History1.
				mState.HistoryList();
			}
		}

		private void ClearFilterFieldsButtonClick(System.Object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// The filter controls on TabSheet1 are public fields, and this frame itself never
				// clears them.
				mState.ClearFilterFields();
			}
		}			
		/// <summary>
		/// Hooked to Grid.CellPainting, so it runs for every cell that is painted, including the
		/// header cells.
		/// </summary>
		private void GridDrawCell(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// Without a state the grid paints its cells the default way.
			if (mState != null)
			{
				// Only the event arguments are passed on, so the state works on the cell from e
				// alone.
				mState.GridDrawCell(e);
			}
		}

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The finally block makes base.Dispose(true) run even if unhooking the event or
          // disposing the components throws.
          DisposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // On the finalizer path only the base class is disposed; the event and the components are
        // not touched here.
        base.Dispose(false);
      }
    }
  }
}
