/*
 * A WinForms user control that lists costing allocation sessions in a read-only, full-row-select
 * grid below a filter tab of year, period, cost area, plan variant and status combo boxes.
 * InitializeComponent builds the layout, and ActionList1 binds the New, Detail, Delete, Close
 * Session and Repeat run actions to the grid's context menu items. The control's behaviour lives
 * in a CostingAllocationSessionListState injected through SetState. Each handler that acts
 * forwards the event to that state or to its controller, and does nothing while no state is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VCostingAllocationSession
{
	public class TVCostingAllocationSessionListFrame : VarCom10.ImageListUserControl
	{
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public ToolStripMenuItem New1;
		public ToolStripMenuItem Detail1;
		public ToolStripMenuItem Delete1;
		public VarCom10.TVTranslator ListTranslator;
		public VarCom10.VStateGrid Grid;
		public TabPage TntTabSheet1;
		public VarCom10.TVLabel VLabel1;
		public VarCom10.TVLabel VLabel2;
		public VarCom10.TVLabel VLabel3;
		public VarCom10.TVLabel VLabel4;
		public VarCom10.TVLabel VLabel5;
		public VarCom10.TVLabel VLabel6;
		public VarCom10.TVLabel VLabel7;
		public VarCom10.TVComboBox YearFromVComboBox;
		public VarCom10.TVComboBox PeriodeFromVComboBox;
		public VarCom10.TVComboBox CostAreaVComboBox;
		public VarCom10.TVComboBox YearToVComboBox;
		public VarCom10.TVComboBox PeriodeToVComboBox;
		public VarCom10.TVComboBox PlanVariantVComboBox;
		public VarCom10.TVComboBox StateVComboBox;
		public VarCom10.TVPageControl VPageControl1;
		private VarCom10.VDataGridEditColumn Grid_code_col;
		private VarCom10.VDataGridEditColumn Grid_jahr_col;
		private VarCom10.VDataGridEditColumn Grid_zeitraum_col;
		private VarCom10.VDataGridEditColumn Grid_beleg_col;
		private VarCom10.VDataGridEditColumn Grid_breich_col;
		private VarCom10.VDataGridEditColumn Grid_planvar_col;
		private VarCom10.VDataGridEditColumn Grid_erstellt_col;
		private VarCom10.VDataGridEditColumn Grid_gebucht_col;
		private VarCom10.VDataGridEditColumn Grid_umlagebetrag_col;
		private VarCom10.VDataGridEditColumn Grid_umlagebetragfix_col;
		private VarCom10.VDataGridEditColumn Grid_umlagebetragvar_col;
		private VarCom10.VDataGridEditColumn Grid_buchtext_col;
		private VarCom10.VDataGridEditColumn StatusColumn;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private VarCom10.SharedImageList1 sharedImageList11;
		public Burkovsky.Controls.TTntAction CloseAction;
		private ToolStripMenuItem CloseToolStripMenuItem;
		private Burkovsky.Controls.TTntAction RepeatAction;
		private ToolStripMenuItem toolStripMenuItem1;

		/// <summary>
		/// Null until SetState is called, so events that fire before that point, including those
		/// raised while the combo boxes are first filled, are ignored.
		/// </summary>
		protected CostingAllocationSessionListState mState;

		private System.ComponentModel.IContainer components = null;

		public TVCostingAllocationSessionListFrame()
		{
			// If InitializeComponent throws, the finally block disposes the base control and the
			// exception still propagates, so a half-built control is not left holding its handles.
			bool success = false;
			try
			{
				this.InitializeComponent();
				success = true;
			}
			finally
			{
				if((!success))
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// No null check is made, so passing null switches every handler back to doing nothing.
		/// </summary>
		public void SetState(CostingAllocationSessionListState state)
		{
			mState = state;
		}

		private void DisposeComponents()
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// PeriodeToVComboBox.SelectedIndexChanged is wired to the same handler as
		/// PeriodeFromVComboBox.SelectionChangeCommitted. Both period boxes therefore reach
		/// SyncPeriods, but the "to" box does so on any index change, including one set from code.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewColumn[] columns;
            System.Windows.Forms.ToolStripItem[] items;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingAllocationSessionListFrame));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.CloseAction = new Burkovsky.Controls.TTntAction();
            this.RepeatAction = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.TntTabSheet1 = new System.Windows.Forms.TabPage();
            this.VLabel1 = new VarCom10.TVLabel();
            this.VLabel2 = new VarCom10.TVLabel();
            this.VLabel3 = new VarCom10.TVLabel();
            this.VLabel4 = new VarCom10.TVLabel();
            this.VLabel5 = new VarCom10.TVLabel();
            this.VLabel6 = new VarCom10.TVLabel();
            this.VLabel7 = new VarCom10.TVLabel();
            this.YearFromVComboBox = new VarCom10.TVComboBox();
            this.PeriodeFromVComboBox = new VarCom10.TVComboBox();
            this.CostAreaVComboBox = new VarCom10.TVComboBox();
            this.YearToVComboBox = new VarCom10.TVComboBox();
            this.PeriodeToVComboBox = new VarCom10.TVComboBox();
            this.PlanVariantVComboBox = new VarCom10.TVComboBox();
            this.StateVComboBox = new VarCom10.TVComboBox();
            this.ListTranslator = new VarCom10.TVTranslator();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_code_col = new VarCom10.VDataGridEditColumn();
            this.Grid_jahr_col = new VarCom10.VDataGridEditColumn();
            this.Grid_zeitraum_col = new VarCom10.VDataGridEditColumn();
            this.Grid_beleg_col = new VarCom10.VDataGridEditColumn();
            this.Grid_breich_col = new VarCom10.VDataGridEditColumn();
            this.Grid_planvar_col = new VarCom10.VDataGridEditColumn();
            this.Grid_erstellt_col = new VarCom10.VDataGridEditColumn();
            this.Grid_gebucht_col = new VarCom10.VDataGridEditColumn();
            this.Grid_umlagebetrag_col = new VarCom10.VDataGridEditColumn();
            this.Grid_umlagebetragfix_col = new VarCom10.VDataGridEditColumn();
            this.Grid_umlagebetragvar_col = new VarCom10.VDataGridEditColumn();
            this.Grid_buchtext_col = new VarCom10.VDataGridEditColumn();
            this.StatusColumn = new VarCom10.VDataGridEditColumn();
            this.VPageControl1 = new VarCom10.TVPageControl();
            this.TablePopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.TntTabSheet1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.VPageControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TablePopupMenu
            // 
            items = new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1,
            this.CloseToolStripMenuItem,
            this.toolStripMenuItem1};
            this.TablePopupMenu.Items.AddRange(items);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.ShowImageMargin = false;
            this.TablePopupMenu.Size = new System.Drawing.Size(121, 114);
            this.TablePopupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TablePopupMenu_Opening);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(120, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(120, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(120, 22);
            this.Delete1.Text = "Delete";
            // 
            // CloseToolStripMenuItem
            // 
            this.ActionList1.SetAction(this.CloseToolStripMenuItem, this.CloseAction);
            this.CloseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CloseToolStripMenuItem.Image")));
            this.CloseToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.CloseToolStripMenuItem.Text = "Close Session";
            // 
            // toolStripMenuItem1
            // 
            this.ActionList1.SetAction(this.toolStripMenuItem1, this.RepeatAction);
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem1.Text = "Repeat run";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.Actions.Add(this.CloseAction);
            this.ActionList1.Actions.Add(this.RepeatAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(30, 73);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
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
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // CloseAction
            // 
            this.CloseAction.Category = "";
            this.CloseAction.Checked = false;
            this.CloseAction.ID = "CloseAction";
            this.CloseAction.ImageIndex = 75;
            this.CloseAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseAction.Text = "Close Session";
            this.CloseAction.ToolTipText = "";
            this.CloseAction.Execute += new System.EventHandler(this.CloseAction_Execute);
            // 
            // RepeatAction
            // 
            this.RepeatAction.Category = "";
            this.RepeatAction.Checked = false;
            this.RepeatAction.ID = "RepeatAction";
            this.RepeatAction.ImageIndex = 15;
            this.RepeatAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.RepeatAction.Text = "Repeat run";
            this.RepeatAction.ToolTipText = "";
            this.RepeatAction.Execute += new System.EventHandler(this.RepeatAction_Execute);
            // 
            // TntTabSheet1
            // 
            this.ActionList1.SetAction(this.TntTabSheet1, null);
            this.TntTabSheet1.Controls.Add(this.VLabel1);
            this.TntTabSheet1.Controls.Add(this.VLabel2);
            this.TntTabSheet1.Controls.Add(this.VLabel3);
            this.TntTabSheet1.Controls.Add(this.VLabel4);
            this.TntTabSheet1.Controls.Add(this.VLabel5);
            this.TntTabSheet1.Controls.Add(this.VLabel6);
            this.TntTabSheet1.Controls.Add(this.VLabel7);
            this.TntTabSheet1.Controls.Add(this.YearFromVComboBox);
            this.TntTabSheet1.Controls.Add(this.PeriodeFromVComboBox);
            this.TntTabSheet1.Controls.Add(this.CostAreaVComboBox);
            this.TntTabSheet1.Controls.Add(this.YearToVComboBox);
            this.TntTabSheet1.Controls.Add(this.PeriodeToVComboBox);
            this.TntTabSheet1.Controls.Add(this.PlanVariantVComboBox);
            this.TntTabSheet1.Controls.Add(this.StateVComboBox);
            this.TntTabSheet1.ImageIndex = 13;
            this.TntTabSheet1.Location = new System.Drawing.Point(4, 22);
            this.TntTabSheet1.Name = "TntTabSheet1";
            this.TntTabSheet1.Size = new System.Drawing.Size(721, 111);
            this.TntTabSheet1.TabIndex = 0;
            this.TntTabSheet1.Text = "Allgemeines";
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.BackColor = System.Drawing.Color.Transparent;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(62, 13);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(95, 13);
            this.VLabel1.TabIndex = 0;
            this.VLabel1.Text = "Geschäftsjahr von";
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
            this.VLabel2.Location = new System.Drawing.Point(93, 36);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(64, 13);
            this.VLabel2.TabIndex = 1;
            this.VLabel2.Text = "Periode von";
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
            this.VLabel3.Location = new System.Drawing.Point(82, 60);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(75, 13);
            this.VLabel3.TabIndex = 2;
            this.VLabel3.Text = "Kostenbereich";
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
            this.VLabel4.Location = new System.Drawing.Point(349, 13);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(90, 13);
            this.VLabel4.TabIndex = 3;
            this.VLabel4.Text = "Geschäftsjahr bis";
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
            this.VLabel5.Location = new System.Drawing.Point(380, 36);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new System.Drawing.Size(59, 13);
            this.VLabel5.TabIndex = 4;
            this.VLabel5.Text = "Periode bis";
            this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel6
            // 
            this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel6.AutoTruncate = true;
            this.VLabel6.BackColor = System.Drawing.Color.Transparent;
            this.VLabel6.CheckBox = null;
            this.VLabel6.FocusControl = null;
            this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel6.Location = new System.Drawing.Point(372, 60);
            this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel6.Name = "VLabel6";
            this.VLabel6.Size = new System.Drawing.Size(67, 13);
            this.VLabel6.TabIndex = 5;
            this.VLabel6.Text = "Planvariante";
            this.VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel7
            // 
            this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel7.AutoTruncate = true;
            this.VLabel7.BackColor = System.Drawing.Color.Transparent;
            this.VLabel7.CheckBox = null;
            this.VLabel7.FocusControl = null;
            this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel7.Location = new System.Drawing.Point(401, 82);
            this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel7.Name = "VLabel7";
            this.VLabel7.Size = new System.Drawing.Size(38, 13);
            this.VLabel7.TabIndex = 6;
            this.VLabel7.Text = "Status";
            this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.YearFromVComboBox.Location = new System.Drawing.Point(160, 8);
            this.YearFromVComboBox.Name = "YearFromVComboBox";
            this.YearFromVComboBox.Required = false;
            this.YearFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearFromVComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearFromVComboBox.TabIndex = 0;
            this.YearFromVComboBox.VItems = null;
            this.YearFromVComboBox.SelectedIndexChanged += new System.EventHandler(this.YearFromVComboBox_SelectedIndexChanged);
            // 
            // PeriodeFromVComboBox
            // 
            this.PeriodeFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodeFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodeFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PeriodeFromVComboBox.Delimiter = '|';
            this.PeriodeFromVComboBox.DropDownColumns = 1;
            this.PeriodeFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodeFromVComboBox.ItemHeight = 13;
            this.PeriodeFromVComboBox.ItemIndex = -1;
            this.PeriodeFromVComboBox.LicenseCode = null;
            this.PeriodeFromVComboBox.Location = new System.Drawing.Point(160, 32);
            this.PeriodeFromVComboBox.Name = "PeriodeFromVComboBox";
            this.PeriodeFromVComboBox.Required = false;
            this.PeriodeFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodeFromVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PeriodeFromVComboBox.TabIndex = 2;
            this.PeriodeFromVComboBox.VItems = null;
            this.PeriodeFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodeFromVComboBox_SelectionChangeCommitted);
            // 
            // CostAreaVComboBox
            // 
            this.CostAreaVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.CostAreaVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CostAreaVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CostAreaVComboBox.Delimiter = '|';
            this.CostAreaVComboBox.DropDownColumns = 1;
            this.CostAreaVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CostAreaVComboBox.ItemHeight = 13;
            this.CostAreaVComboBox.ItemIndex = -1;
            this.CostAreaVComboBox.LicenseCode = null;
            this.CostAreaVComboBox.Location = new System.Drawing.Point(160, 56);
            this.CostAreaVComboBox.Name = "CostAreaVComboBox";
            this.CostAreaVComboBox.Required = false;
            this.CostAreaVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CostAreaVComboBox.Size = new System.Drawing.Size(145, 21);
            this.CostAreaVComboBox.TabIndex = 4;
            this.CostAreaVComboBox.VItems = null;
            this.CostAreaVComboBox.SelectionChangeCommitted += new System.EventHandler(this.CostAreaVComboBox_SelectionChangeCommitted);
            // 
            // YearToVComboBox
            // 
            this.YearToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.YearToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.YearToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.YearToVComboBox.Delimiter = '|';
            this.YearToVComboBox.DropDownColumns = 1;
            this.YearToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearToVComboBox.ItemHeight = 13;
            this.YearToVComboBox.ItemIndex = -1;
            this.YearToVComboBox.LicenseCode = null;
            this.YearToVComboBox.Location = new System.Drawing.Point(448, 8);
            this.YearToVComboBox.Name = "YearToVComboBox";
            this.YearToVComboBox.Required = false;
            this.YearToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearToVComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearToVComboBox.TabIndex = 1;
            this.YearToVComboBox.VItems = null;
            this.YearToVComboBox.SelectedIndexChanged += new System.EventHandler(this.YearToVComboBox_SelectedIndexChanged);
            // 
            // PeriodeToVComboBox
            // 
            this.PeriodeToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodeToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodeToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PeriodeToVComboBox.Delimiter = '|';
            this.PeriodeToVComboBox.DropDownColumns = 1;
            this.PeriodeToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodeToVComboBox.ItemHeight = 13;
            this.PeriodeToVComboBox.ItemIndex = -1;
            this.PeriodeToVComboBox.LicenseCode = null;
            this.PeriodeToVComboBox.Location = new System.Drawing.Point(448, 32);
            this.PeriodeToVComboBox.Name = "PeriodeToVComboBox";
            this.PeriodeToVComboBox.Required = false;
            this.PeriodeToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodeToVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PeriodeToVComboBox.TabIndex = 3;
            this.PeriodeToVComboBox.VItems = null;
            this.PeriodeToVComboBox.SelectedIndexChanged += new System.EventHandler(this.PeriodeFromVComboBox_SelectionChangeCommitted);
            // 
            // PlanVariantVComboBox
            // 
            this.PlanVariantVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PlanVariantVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PlanVariantVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PlanVariantVComboBox.Delimiter = '|';
            this.PlanVariantVComboBox.DropDownColumns = 1;
            this.PlanVariantVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PlanVariantVComboBox.ItemHeight = 13;
            this.PlanVariantVComboBox.ItemIndex = -1;
            this.PlanVariantVComboBox.LicenseCode = null;
            this.PlanVariantVComboBox.Location = new System.Drawing.Point(448, 56);
            this.PlanVariantVComboBox.Name = "PlanVariantVComboBox";
            this.PlanVariantVComboBox.Required = false;
            this.PlanVariantVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlanVariantVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PlanVariantVComboBox.TabIndex = 5;
            this.PlanVariantVComboBox.VItems = null;
            // 
            // StateVComboBox
            // 
            this.StateVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.StateVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.StateVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.StateVComboBox.Delimiter = '|';
            this.StateVComboBox.DropDownColumns = 1;
            this.StateVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StateVComboBox.ItemHeight = 13;
            this.StateVComboBox.ItemIndex = -1;
            this.StateVComboBox.LicenseCode = null;
            this.StateVComboBox.Location = new System.Drawing.Point(448, 80);
            this.StateVComboBox.Name = "StateVComboBox";
            this.StateVComboBox.Required = false;
            this.StateVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.StateVComboBox.Size = new System.Drawing.Size(145, 21);
            this.StateVComboBox.TabIndex = 6;
            this.StateVComboBox.VItems = null;
            // 
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(30, 45);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "CostingAllocationSession";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            columns = new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_code_col,
            this.Grid_jahr_col,
            this.Grid_zeitraum_col,
            this.Grid_beleg_col,
            this.Grid_breich_col,
            this.Grid_planvar_col,
            this.Grid_erstellt_col,
            this.Grid_gebucht_col,
            this.Grid_umlagebetrag_col,
            this.Grid_umlagebetragfix_col,
            this.Grid_umlagebetragvar_col,
            this.Grid_buchtext_col,
            this.StatusColumn};
            this.Grid.Columns.AddRange(columns);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point(0, 137);
            this.Grid.MultiSelect = true;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new System.Drawing.Size(729, 376);
            this.Grid.TabIndex = 4;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            // 
            // Grid_code_col
            // 
            this.Grid_code_col.HeaderText = "Code";
            this.Grid_code_col.Name = "Grid_code_col";
            this.Grid_code_col.ReadOnly = true;
            this.Grid_code_col.Width = 64;
            // 
            // Grid_jahr_col
            // 
            this.Grid_jahr_col.HeaderText = "Jahr";
            this.Grid_jahr_col.Name = "Grid_jahr_col";
            this.Grid_jahr_col.ReadOnly = true;
            this.Grid_jahr_col.Width = 64;
            // 
            // Grid_zeitraum_col
            // 
            this.Grid_zeitraum_col.HeaderText = "Zeitraum";
            this.Grid_zeitraum_col.Name = "Grid_zeitraum_col";
            this.Grid_zeitraum_col.ReadOnly = true;
            this.Grid_zeitraum_col.Width = 79;
            // 
            // Grid_beleg_col
            // 
            this.Grid_beleg_col.HeaderText = "Belegdatum";
            this.Grid_beleg_col.Name = "Grid_beleg_col";
            this.Grid_beleg_col.ReadOnly = true;
            this.Grid_beleg_col.Width = 98;
            // 
            // Grid_breich_col
            // 
            this.Grid_breich_col.HeaderText = "Bereich";
            this.Grid_breich_col.Name = "Grid_breich_col";
            this.Grid_breich_col.ReadOnly = true;
            this.Grid_breich_col.Width = 133;
            // 
            // Grid_planvar_col
            // 
            this.Grid_planvar_col.HeaderText = "Planvariante";
            this.Grid_planvar_col.Name = "Grid_planvar_col";
            this.Grid_planvar_col.ReadOnly = true;
            this.Grid_planvar_col.Width = 89;
            // 
            // Grid_erstellt_col
            // 
            this.Grid_erstellt_col.HeaderText = "Erstellt von";
            this.Grid_erstellt_col.Name = "Grid_erstellt_col";
            this.Grid_erstellt_col.ReadOnly = true;
            this.Grid_erstellt_col.Width = 64;
            // 
            // Grid_gebucht_col
            // 
            this.Grid_gebucht_col.HeaderText = "ist geb.";
            this.Grid_gebucht_col.Name = "Grid_gebucht_col";
            this.Grid_gebucht_col.ReadOnly = true;
            this.Grid_gebucht_col.Width = 64;
            // 
            // Grid_umlagebetrag_col
            // 
            this.Grid_umlagebetrag_col.HeaderText = "Betrag Umlage";
            this.Grid_umlagebetrag_col.Name = "Grid_umlagebetrag_col";
            this.Grid_umlagebetrag_col.ReadOnly = true;
            this.Grid_umlagebetrag_col.Width = 59;
            // 
            // Grid_umlagebetragfix_col
            // 
            this.Grid_umlagebetragfix_col.HeaderText = "Betrag fix";
            this.Grid_umlagebetragfix_col.Name = "Grid_umlagebetragfix_col";
            this.Grid_umlagebetragfix_col.ReadOnly = true;
            this.Grid_umlagebetragfix_col.Width = 81;
            // 
            // Grid_umlagebetragvar_col
            // 
            this.Grid_umlagebetragvar_col.HeaderText = "Betrag variabel";
            this.Grid_umlagebetragvar_col.Name = "Grid_umlagebetragvar_col";
            this.Grid_umlagebetragvar_col.ReadOnly = true;
            this.Grid_umlagebetragvar_col.Width = 46;
            // 
            // Grid_buchtext_col
            // 
            this.Grid_buchtext_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_buchtext_col.HeaderText = "Buchungstext";
            this.Grid_buchtext_col.MinimumWidth = 100;
            this.Grid_buchtext_col.Name = "Grid_buchtext_col";
            this.Grid_buchtext_col.ReadOnly = true;
            // 
            // StatusColumn
            // 
            this.StatusColumn.HeaderText = "Status";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.ReadOnly = true;
            // 
            // VPageControl1
            // 
            this.VPageControl1.ActivePage = this.TntTabSheet1;
            this.VPageControl1.ActivePageIndex = 0;
            this.VPageControl1.Controls.Add(this.TntTabSheet1);
            this.VPageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPageControl1.ImageList = this.BaseImageListSmall;
            this.VPageControl1.Location = new System.Drawing.Point(0, 0);
            this.VPageControl1.Name = "VPageControl1";
            this.VPageControl1.SelectedIndex = 0;
            this.VPageControl1.Size = new System.Drawing.Size(729, 137);
            this.VPageControl1.TabIndex = 6;
            // 
            // TVCostingAllocationSessionListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.VPageControl1);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVCostingAllocationSessionListFrame";
            this.Size = new System.Drawing.Size(729, 513);
            this.TablePopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            this.TntTabSheet1.ResumeLayout(false);
            this.TntTabSheet1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.VPageControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Opens the detail view by advancing the controller to its next page.
		/// </summary>
		internal void DetailActionExecute(System.Object Sender, System.EventArgs e)
		{
            if (mState != null)
            {
                mState.GetController().NextPage();
            }
		}

		private void DeleteActionExecute(System.Object Sender, System.EventArgs e)
		{
            if (mState != null)
            {
                mState.GetController().Delete();
            }
		}

		private void NewActionExecute(System.Object Sender, System.EventArgs e)
		{
            if (mState != null)
            {
                mState.GetController().Create();
            }
		}

		/// <summary>
		/// SelectedIndexChanged also fires when the index is set from code, so filling or
		/// preselecting the year box refills the period list as well.
		/// </summary>
		private void YearFromVComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (mState != null)
            {
                mState.FillFromPeriodsComboBox();
            }
		}


		private void YearToVComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (mState != null)
            {
                mState.FillToPeriodsComboBox();
            }
		}

		/// <summary>
		/// This handler also runs for PeriodeToVComboBox, through its SelectedIndexChanged event.
		/// </summary>
		private void PeriodeFromVComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
            if (mState != null)
            {
                mState.SyncPeriods();
            }
		}


		/// <summary>
		/// Runs only on a user-committed choice, so setting the cost area from code leaves the plan
		/// variant untouched.
		/// </summary>
		private void CostAreaVComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
            if (mState != null)
            {
                mState.SetStdPlanVariant();
            }
		}


		/// <summary>
		/// Leaves e.Cancel unset, so the menu always opens unchanged.
		/// </summary>
		private void TablePopupMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}



		private void CloseAction_Execute(object sender, EventArgs e)
		{
            if (mState != null)
            {
                mState.CloseActionState();
            }
		}

		private void RepeatAction_Execute(System.Object sender, System.EventArgs e)
		{
            if (mState != null)
            {
                mState.RepeatActionState();
            }
		}

		/// <summary>
		/// When disposing, the components container is released first, and the finally block makes
		/// sure base.Dispose(true) still runs if that throws. The finalizer path only calls the
		/// base.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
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

	}
}
