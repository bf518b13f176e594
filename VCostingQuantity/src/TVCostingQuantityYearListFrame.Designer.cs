#pragma warning disable 1591

namespace VCostingQuantity
{
	partial class TVCostingQuantityYearListFrame
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingQuantityYearListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.tvPageControl1 = new VarCom10.TVPageControl();
            this.tabPageCU = new System.Windows.Forms.TabPage();
            this.GridCU = new VWE.Framework.Base.Controls.DBGrid();
            this.tabPageCC = new System.Windows.Forms.TabPage();
            this.GridCC = new VWE.Framework.Base.Controls.DBGrid();
            this.VPanel2 = new VarCom10.TVPanel();
            this.VPageControl1 = new VarCom10.TVPageControl();
            this.TntTabSheet1 = new System.Windows.Forms.TabPage();
            this.VLabel1 = new VarCom10.TVLabel();
            this.VLabel3 = new VarCom10.TVLabel();
            this.VLabel4 = new VarCom10.TVLabel();
            this.tvLabel3 = new VarCom10.TVLabel();
            this.YearFromVComboBox = new VarCom10.TVComboBox();
            this.CostAreaVComboBox = new VarCom10.TVComboBox();
            this.YearToVComboBox = new VarCom10.TVComboBox();
            this.PlanVariantVComboBox = new VarCom10.TVComboBox();
            this.tvPanel1 = new VarCom10.TVPanel();
            this.tvLabel2 = new VarCom10.TVLabel();
            this.ValueIstvEdit1 = new VarCom10.TVEdit();
            this.tvLabel1 = new VarCom10.TVLabel();
            this.CostingQuantityEdit = new VarCom10.TVEdit();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new VarCom10.TVTranslator();
            this.VImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbGridDefaultMenuStrip1 = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip(this.components);
            this.Column1 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.Panel_Aligner.SuspendLayout();
            this.tvPageControl1.SuspendLayout();
            this.tabPageCU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCU)).BeginInit();
            this.tabPageCC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCC)).BeginInit();
            this.VPanel2.SuspendLayout();
            this.VPageControl1.SuspendLayout();
            this.TntTabSheet1.SuspendLayout();
            this.tvPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.tvPageControl1);
            this.Panel_Aligner.Controls.Add(this.VPanel2);
            this.Panel_Aligner.Controls.Add(this.tvPanel1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(778, 485);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // tvPageControl1
            // 
            this.tvPageControl1.ActivePage = this.tabPageCU;
            this.tvPageControl1.ActivePageIndex = 1;
            this.tvPageControl1.Controls.Add(this.tabPageCC);
            this.tvPageControl1.Controls.Add(this.tabPageCU);
            this.tvPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPageControl1.Location = new System.Drawing.Point(0, 156);
            this.tvPageControl1.Name = "tvPageControl1";
            this.tvPageControl1.SelectedIndex = 0;
            this.tvPageControl1.Size = new System.Drawing.Size(778, 329);
            this.tvPageControl1.TabIndex = 3;
            // 
            // tabPageCU
            // 
            this.ActionList1.SetAction(this.tabPageCU, null);
            this.tabPageCU.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCU.Controls.Add(this.GridCU);
            this.tabPageCU.Location = new System.Drawing.Point(4, 22);
            this.tabPageCU.Name = "tabPageCU";
            this.tabPageCU.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCU.Size = new System.Drawing.Size(770, 303);
            this.tabPageCU.TabIndex = 1;
            this.tabPageCU.Text = "CostUnits";
            this.tabPageCU.ToolTipText = "CostUnits";
            // 
            // GridCU
            // 
            this.GridCU.AdditionalExcelInfo = null;
            this.GridCU.AllowUserToAddRows = false;
            this.GridCU.AllowUserToDeleteRows = false;
            this.GridCU.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridCU.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridCU.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridCU.CanSaveSettings = false;
            this.GridCU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.GridCU.ContextMenuStrip = this.dbGridDefaultMenuStrip1;
            this.GridCU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCU.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridCU.Location = new System.Drawing.Point(3, 3);
            this.GridCU.Name = "GridCU";
            this.GridCU.ReadOnly = true;
            this.GridCU.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridCU.RowTemplate.Height = 21;
            this.GridCU.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCU.Size = new System.Drawing.Size(764, 297);
            this.GridCU.TabIndex = 5;
            this.GridCU.VirtualMode = true;
            this.GridCU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridCU_CellDoubleClick);
            this.GridCU.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // tabPageCC
            // 
            this.ActionList1.SetAction(this.tabPageCC, null);
            this.tabPageCC.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCC.Controls.Add(this.GridCC);
            this.tabPageCC.Location = new System.Drawing.Point(4, 22);
            this.tabPageCC.Name = "tabPageCC";
            this.tabPageCC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCC.Size = new System.Drawing.Size(770, 303);
            this.tabPageCC.TabIndex = 0;
            this.tabPageCC.Text = "Cost Centres";
            this.tabPageCC.ToolTipText = "Cost Centres";
            // 
            // GridCC
            // 
            this.GridCC.AdditionalExcelInfo = null;
            this.GridCC.AllowUserToAddRows = false;
            this.GridCC.AllowUserToDeleteRows = false;
            this.GridCC.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridCC.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.GridCC.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridCC.CanSaveSettings = false;
            this.GridCC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.GridCC.ContextMenuStrip = this.dbGridDefaultMenuStrip1;
            this.GridCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridCC.Location = new System.Drawing.Point(3, 3);
            this.GridCC.Name = "GridCC";
            this.GridCC.ReadOnly = true;
            this.GridCC.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridCC.RowTemplate.Height = 21;
            this.GridCC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCC.Size = new System.Drawing.Size(764, 297);
            this.GridCC.TabIndex = 4;
            this.GridCC.VirtualMode = true;
            this.GridCC.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridCC_CellDoubleClick);
            this.GridCC.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // VPanel2
            // 
            this.ActionList1.SetAction(this.VPanel2, null);
            this.VPanel2.Controls.Add(this.VPageControl1);
            this.VPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPanel2.Location = new System.Drawing.Point(0, 38);
            this.VPanel2.Name = "VPanel2";
            this.VPanel2.ShouldTranslate = true;
            this.VPanel2.Size = new System.Drawing.Size(778, 118);
            this.VPanel2.TabIndex = 2;
            this.VPanel2.Text = null;
            // 
            // VPageControl1
            // 
            this.VPageControl1.ActivePage = this.TntTabSheet1;
            this.VPageControl1.ActivePageIndex = 0;
            this.VPageControl1.Controls.Add(this.TntTabSheet1);
            this.VPageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPageControl1.Location = new System.Drawing.Point(0, 0);
            this.VPageControl1.Name = "VPageControl1";
            this.VPageControl1.SelectedIndex = 0;
            this.VPageControl1.Size = new System.Drawing.Size(778, 118);
            this.VPageControl1.TabIndex = 0;
            // 
            // TntTabSheet1
            // 
            this.ActionList1.SetAction(this.TntTabSheet1, null);
            this.TntTabSheet1.Controls.Add(this.VLabel1);
            this.TntTabSheet1.Controls.Add(this.VLabel3);
            this.TntTabSheet1.Controls.Add(this.VLabel4);
            this.TntTabSheet1.Controls.Add(this.tvLabel3);
            this.TntTabSheet1.Controls.Add(this.YearFromVComboBox);
            this.TntTabSheet1.Controls.Add(this.CostAreaVComboBox);
            this.TntTabSheet1.Controls.Add(this.YearToVComboBox);
            this.TntTabSheet1.Controls.Add(this.PlanVariantVComboBox);
            this.TntTabSheet1.ImageIndex = 13;
            this.TntTabSheet1.Location = new System.Drawing.Point(4, 22);
            this.TntTabSheet1.Name = "TntTabSheet1";
            this.TntTabSheet1.Size = new System.Drawing.Size(770, 92);
            this.TntTabSheet1.TabIndex = 0;
            this.TntTabSheet1.Text = "Filter Allgemeines";
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(23, 17);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(98, 13);
            this.VLabel1.TabIndex = 10;
            this.VLabel1.Text = "Geschäftsjahr von";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel3
            // 
            this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel3.Location = new System.Drawing.Point(43, 64);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(78, 13);
            this.VLabel3.TabIndex = 12;
            this.VLabel3.Text = "Kostenbereich";
            this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel4
            // 
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel4.Location = new System.Drawing.Point(310, 17);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(93, 13);
            this.VLabel4.TabIndex = 13;
            this.VLabel4.Text = "Geschäftsjahr bis";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = true;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel3.Location = new System.Drawing.Point(333, 64);
            this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new System.Drawing.Size(70, 13);
            this.tvLabel3.TabIndex = 16;
            this.tvLabel3.Text = "Planvariante";
            this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.YearFromVComboBox.Location = new System.Drawing.Point(126, 12);
            this.YearFromVComboBox.Name = "YearFromVComboBox";
            this.YearFromVComboBox.Required = false;
            this.YearFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearFromVComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearFromVComboBox.TabIndex = 9;
            this.YearFromVComboBox.VItems = null;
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
            this.CostAreaVComboBox.Location = new System.Drawing.Point(126, 60);
            this.CostAreaVComboBox.Name = "CostAreaVComboBox";
            this.CostAreaVComboBox.Required = false;
            this.CostAreaVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CostAreaVComboBox.Size = new System.Drawing.Size(145, 21);
            this.CostAreaVComboBox.TabIndex = 14;
            this.CostAreaVComboBox.VItems = null;
            this.CostAreaVComboBox.SelectedIndexChanged += new System.EventHandler(this.CostAreaVComboBox_SelectedIndexChanged);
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
            this.YearToVComboBox.Location = new System.Drawing.Point(414, 12);
            this.YearToVComboBox.Name = "YearToVComboBox";
            this.YearToVComboBox.Required = false;
            this.YearToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearToVComboBox.Size = new System.Drawing.Size(145, 21);
            this.YearToVComboBox.TabIndex = 11;
            this.YearToVComboBox.VItems = null;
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
            this.PlanVariantVComboBox.Location = new System.Drawing.Point(414, 60);
            this.PlanVariantVComboBox.Name = "PlanVariantVComboBox";
            this.PlanVariantVComboBox.Required = false;
            this.PlanVariantVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlanVariantVComboBox.Size = new System.Drawing.Size(145, 21);
            this.PlanVariantVComboBox.TabIndex = 15;
            this.PlanVariantVComboBox.VItems = null;
            // 
            // tvPanel1
            // 
            this.ActionList1.SetAction(this.tvPanel1, null);
            this.tvPanel1.Controls.Add(this.tvLabel2);
            this.tvPanel1.Controls.Add(this.ValueIstvEdit1);
            this.tvPanel1.Controls.Add(this.tvLabel1);
            this.tvPanel1.Controls.Add(this.CostingQuantityEdit);
            this.tvPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tvPanel1.Location = new System.Drawing.Point(0, 0);
            this.tvPanel1.Name = "tvPanel1";
            this.tvPanel1.ShouldTranslate = true;
            this.tvPanel1.Size = new System.Drawing.Size(778, 38);
            this.tvPanel1.TabIndex = 4;
            this.tvPanel1.Text = null;
            // 
            // tvLabel2
            // 
            this.tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel2.AutoTruncate = true;
            this.tvLabel2.CheckBox = null;
            this.tvLabel2.FocusControl = null;
            this.tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel2.Location = new System.Drawing.Point(434, 16);
            this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel2.Name = "tvLabel2";
            this.tvLabel2.Size = new System.Drawing.Size(46, 13);
            this.tvLabel2.TabIndex = 16;
            this.tvLabel2.Text = "Value is";
            this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ValueIstvEdit1
            // 
            this.ValueIstvEdit1.Location = new System.Drawing.Point(502, 8);
            this.ValueIstvEdit1.Name = "ValueIstvEdit1";
            this.ValueIstvEdit1.Required = false;
            this.ValueIstvEdit1.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ValueIstvEdit1.Size = new System.Drawing.Size(226, 21);
            this.ValueIstvEdit1.TabIndex = 15;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = true;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel1.Location = new System.Drawing.Point(33, 16);
            this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new System.Drawing.Size(91, 13);
            this.tvLabel1.TabIndex = 14;
            this.tvLabel1.Text = "Costing Quantity";
            this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CostingQuantityEdit
            // 
            this.CostingQuantityEdit.Location = new System.Drawing.Point(146, 8);
            this.CostingQuantityEdit.Name = "CostingQuantityEdit";
            this.CostingQuantityEdit.Required = false;
            this.CostingQuantityEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CostingQuantityEdit.Size = new System.Drawing.Size(226, 21);
            this.CostingQuantityEdit.TabIndex = 0;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(346, 8);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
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
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(2, 4);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "CQYearList";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // VImageList1
            // 
            this.VImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.VImageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.VImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dbGridDefaultMenuStrip1
            // 
            this.dbGridDefaultMenuStrip1.EnableSaveSettings = false;
            this.dbGridDefaultMenuStrip1.EnableShowHideColumns = false;
            this.dbGridDefaultMenuStrip1.Name = "contextMenuStrip1";
            this.dbGridDefaultMenuStrip1.Size = new System.Drawing.Size(245, 142);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // TVCostingQuantityYearListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVCostingQuantityYearListFrame";
            this.Size = new System.Drawing.Size(778, 485);
            this.Panel_Aligner.ResumeLayout(false);
            this.tvPageControl1.ResumeLayout(false);
            this.tabPageCU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCU)).EndInit();
            this.tabPageCC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCC)).EndInit();
            this.VPanel2.ResumeLayout(false);
            this.VPageControl1.ResumeLayout(false);
            this.TntTabSheet1.ResumeLayout(false);
            this.TntTabSheet1.PerformLayout();
            this.tvPanel1.ResumeLayout(false);
            this.tvPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.TVPanel VPanel2;
		public VarCom10.TVPageControl VPageControl1;
		public System.Windows.Forms.TabPage TntTabSheet1;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public VarCom10.TVTranslator ListTranslator;
        private VarCom10.TVPageControl tvPageControl1;
        private System.Windows.Forms.TabPage tabPageCU;
		public VWE.Framework.Base.Controls.DBGrid GridCU;
        private System.Windows.Forms.TabPage tabPageCC;
		public VWE.Framework.Base.Controls.DBGrid GridCC;
        public VarCom10.TVLabel VLabel1;
        public VarCom10.TVLabel VLabel3;
        public VarCom10.TVLabel VLabel4;
        public VarCom10.TVLabel tvLabel3;
        public VarCom10.TVComboBox YearFromVComboBox;
        public VarCom10.TVComboBox CostAreaVComboBox;
        public VarCom10.TVComboBox YearToVComboBox;
        public VarCom10.TVComboBox PlanVariantVComboBox;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private VWE.Framework.Base.Controls.DBGridDefaultMenuStrip dbGridDefaultMenuStrip1;
		private VarCom10.TVPanel tvPanel1;
        public VarCom10.TVLabel tvLabel1;
        public VarCom10.TVEdit CostingQuantityEdit;
        public VarCom10.TVLabel tvLabel2;
        public VarCom10.TVEdit ValueIstvEdit1;
        public System.Windows.Forms.ImageList VImageList1;

	}
}

#pragma warning restore 1591
