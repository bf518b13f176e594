using System;
#pragma warning disable CS0108
namespace CostingEditDialogs
{
	public partial class TVTinyCCForm
	{
		public VarCom10.TVPanel Panel1;
		public VWE.Framework.Base.Controls.DBGrid ItemsGrid;
		public VarCom10.TVPanel Panel2;
		public VarCom10.TVPanel Panel3;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button Cancel_Button;
		public VarCom10.TVPanel Panel4;
		public VarCom10.TVPanel Panel5;
		public System.Windows.Forms.Button Button1;
		public VarCom10.TVPanel Panel6;
		public VarCom10.TVLabel SelectCodeLabel;
		public VarCom10.TVEdit CodeFromEdit;
		public VarCom10.TVTranslator Translator;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_0;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_1;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_2;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_3;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_4;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_5;
		public VarCom10.TVLabel RoundLabel;
		public VarCom10.TVCheckBox IsWithDescriptionCheckBox;
		public System.Windows.Forms.Button button2;
		public VarCom10.TVLabel tvLabel1;
		public VarCom10.TVEdit DepthEdit;
		public VarCom10.TVLabel tvLabel2;
		public VarCom10.TVEdit CodeToEdit;
		public VarCom10.TVEdit DescriptionEdit;
		public VarCom10.TVLabel tvLabel3;
		public VarCom10.TVEdit LeaderEdit;
		public VarCom10.TVLabel tvLabel4;
		public VarCom10.TVLabel ValidFromVLabel;
		public VarCom10.TVDateField ValidFromDateField;
		public VarCom10.TVLabel tvLabel5;
		public VarCom10.TVCheckBox WithValuesCheckBox;
		public VarCom10.TVCheckBox WithValidCheckBox;
		public VarCom10.TVCheckBox LeaderCheckBox;
		public VarCom10.TVLabel tvLabel6;
		public VarCom10.TVCheckBox AdmissibleCheckBox;
		public VarCom10.TVLabel tvLabel7;
		public VarCom10.TVCheckBox WithAmountCheckBox;
		private VWE.Framework.Base.Controls.DBGridDefaultMenuStrip contextMenuStrip1;
		public VarCom10.TVLabel tvLabel8;
		public VarCom10.TVEdit ShortnameEdit;
		public VarCom10.TVLabel tvLabel9;
		public VarCom10.TVComboBox TypeComboBox;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearch;
		private VarCom10.TVNumberField CountNumberField;
		private VarCom10.SharedImageList1 sharedImageList11;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
		    if (disposing)
		    {
		        try
		        {
		            if (components != null) components.Dispose();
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

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTinyCCForm));
		    this.Panel1 = new VarCom10.TVPanel();
		    this.ItemsGrid = new VWE.Framework.Base.Controls.DBGrid();
		    this.column_0 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.column_1 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.column_2 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.column_3 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.column_4 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.column_5 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
		    this.contextMenuStrip1 = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip(this.components);
		    this.Panel2 = new VarCom10.TVPanel();
		    this.tvLabel4 = new VarCom10.TVLabel();
		    this.CountNumberField = new VarCom10.TVNumberField();
		    this.button2 = new System.Windows.Forms.Button();
		    this.tvLabel6 = new VarCom10.TVLabel();
		    this.AdmissibleCheckBox = new VarCom10.TVCheckBox();
		    this.Panel3 = new VarCom10.TVPanel();
		    this.OkButton = new System.Windows.Forms.Button();
		    this.Cancel_Button = new System.Windows.Forms.Button();
		    this.Panel4 = new VarCom10.TVPanel();
		    this.Panel5 = new VarCom10.TVPanel();
		    this.Button1 = new System.Windows.Forms.Button();
		    this.Panel6 = new VarCom10.TVPanel();
		    this.tvLabel9 = new VarCom10.TVLabel();
		    this.IsWithDescriptionCheckBox = new VarCom10.TVCheckBox();
		    this.RoundLabel = new VarCom10.TVLabel();
		    this.TypeComboBox = new VarCom10.TVComboBox();
		    this.tvLabel8 = new VarCom10.TVLabel();
		    this.ShortnameEdit = new VarCom10.TVEdit();
		    this.tvLabel7 = new VarCom10.TVLabel();
		    this.WithAmountCheckBox = new VarCom10.TVCheckBox();
		    this.LeaderCheckBox = new VarCom10.TVCheckBox();
		    this.ValidFromVLabel = new VarCom10.TVLabel();
		    this.ValidFromDateField = new VarCom10.TVDateField();
		    this.tvLabel5 = new VarCom10.TVLabel();
		    this.WithValuesCheckBox = new VarCom10.TVCheckBox();
		    this.WithValidCheckBox = new VarCom10.TVCheckBox();
		    this.tvLabel3 = new VarCom10.TVLabel();
		    this.LeaderEdit = new VarCom10.TVEdit();
		    this.DescriptionEdit = new VarCom10.TVEdit();
		    this.tvLabel2 = new VarCom10.TVLabel();
		    this.CodeToEdit = new VarCom10.TVEdit();
		    this.tvLabel1 = new VarCom10.TVLabel();
		    this.DepthEdit = new VarCom10.TVEdit();
		    this.Translator = new VarCom10.TVTranslator();
		    this.SelectCodeLabel = new VarCom10.TVLabel();
		    this.CodeFromEdit = new VarCom10.TVEdit();
		    var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		    this.sharedImageList11 = new VarCom10.SharedImageList1(components);
		    this.BaseImageListSmall = this.sharedImageList11.NewImageList(components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
		    this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
		    this.Panel1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
		    this.contextMenuStrip1.SuspendLayout();
		    this.Panel2.SuspendLayout();
		    this.Panel3.SuspendLayout();
		    this.Panel4.SuspendLayout();
		    this.Panel5.SuspendLayout();
		    this.Panel6.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // Panel1
		    // 
		    this.Panel1.Caption = null;
		    this.Panel1.Controls.Add(this.ItemsGrid);
		    this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.Panel1.Location = new System.Drawing.Point(0, 91);
		    this.Panel1.Name = "Panel1";
		    this.Panel1.ShouldTranslate = true;
		    this.Panel1.Size = new System.Drawing.Size(933, 347);
		    this.Panel1.TabIndex = 1;
		    this.Panel1.Text = null;
		    // 
		    // ItemsGrid
		    // 
		    this.ItemsGrid.AdditionalExcelInfo = null;
		    this.ItemsGrid.AllowUserToAddRows = false;
		    this.ItemsGrid.AllowUserToDeleteRows = false;
		    this.ItemsGrid.AllowUserToOrderColumns = true;
		    dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
		    this.ItemsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
		    this.ItemsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
		    this.ItemsGrid.CanSaveSettings = false;
		    this.ItemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		    this.column_0,
		    this.column_1,
		    this.column_2,
		    this.column_3,
		    this.column_4,
		    this.column_5});
		    this.ItemsGrid.ContextMenuStrip = this.contextMenuStrip1;
		    this.ItemsGrid.DetailHandled = false;
		    this.ItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.ItemsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		    this.ItemsGrid.EnterPressed = false;
		    this.ItemsGrid.IsUsedByMA = false;
		    this.ItemsGrid.Location = new System.Drawing.Point(0, 0);
		    this.ItemsGrid.Name = "ItemsGrid";
		    this.ItemsGrid.ReadOnly = true;
		    this.ItemsGrid.RowTemplate.Height = 21;
		    this.ItemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    this.ItemsGrid.Size = new System.Drawing.Size(933, 347);
		    this.ItemsGrid.TabIndex = 0;
		    this.ItemsGrid.VirtualMode = true;
		    this.ItemsGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.ItemsGrid_CellValueNeeded);
		    this.ItemsGrid.DoubleClick += new System.EventHandler(this.ItemsGridDblClick);
		    this.ItemsGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ItemsGridKeyPress);
		    // 
		    // column_0
		    // 
		    this.column_0.HeaderText = "Code";
		    this.column_0.Name = "column_0";
		    this.column_0.ReadOnly = true;
		    // 
		    // column_1
		    // 
		    this.column_1.HeaderText = "Kurzbezeichnung";
		    this.column_1.Name = "column_1";
		    this.column_1.ReadOnly = true;
		    this.column_1.Width = 180;
		    // 
		    // column_2
		    // 
		    this.column_2.HeaderText = "Bezeichnung";
		    this.column_2.MinimumWidth = 180;
		    this.column_2.Name = "column_2";
		    this.column_2.ReadOnly = true;
		    this.column_2.Width = 180;
		    // 
		    // column_3
		    // 
		    this.column_3.HeaderText = "Leiter";
		    this.column_3.MinimumWidth = 100;
		    this.column_3.Name = "column_3";
		    this.column_3.ReadOnly = true;
		    this.column_3.Width = 200;
		    // 
		    // column_4
		    // 
		    this.column_4.HeaderText = "gültig von bis";
		    this.column_4.MinimumWidth = 140;
		    this.column_4.Name = "column_4";
		    this.column_4.ReadOnly = true;
		    this.column_4.Width = 150;
		    // 
		    // column_5 => Takes up the rest of the width. 
		    // Depending on the space on which the grid sits, a scrollbar is reached in the same moment, too.
		    // 
		    this.column_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		    this.column_5.HeaderText = "Typ";
		    this.column_5.MinimumWidth = 50;
		    this.column_5.Name = "column_5";
		    this.column_5.ReadOnly = true;
		    // 
		    // contextMenuStrip1
		    // 
		    this.contextMenuStrip1.EnableSaveSettings = false;
		    this.contextMenuStrip1.EnableShowHideColumns = false;
		    this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		    this.toolStripMenuItemSearch});
		    this.contextMenuStrip1.Name = "contextMenuStrip1";
		    this.contextMenuStrip1.Size = new System.Drawing.Size(245, 164);
		    this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
		    // 
		    // Panel2
		    // 
		    this.Panel2.Caption = null;
		    this.Panel2.Controls.Add(this.tvLabel4);
		    this.Panel2.Controls.Add(this.CountNumberField);
		    this.Panel2.Controls.Add(this.button2);
		    this.Panel2.Controls.Add(this.tvLabel6);
		    this.Panel2.Controls.Add(this.AdmissibleCheckBox);
		    this.Panel2.Controls.Add(this.Panel3);
		    this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.Panel2.Location = new System.Drawing.Point(0, 438);
		    this.Panel2.Name = "Panel2";
		    this.Panel2.ShouldTranslate = true;
		    this.Panel2.Size = new System.Drawing.Size(933, 32);
		    this.Panel2.TabIndex = 2;
		    this.Panel2.Text = null;
		    // 
		    // tvLabel4
		    // 
		    this.tvLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel4.AutoTruncate = true;
		    this.tvLabel4.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel4.CheckBox = null;
		    this.tvLabel4.FocusControl = null;
		    this.tvLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel4.Location = new System.Drawing.Point(399, 9);
		    this.tvLabel4.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel4.Name = "tvLabel4";
		    this.tvLabel4.Size = new System.Drawing.Size(106, 13);
		    this.tvLabel4.TabIndex = 8;
		    this.tvLabel4.Text = "Anzahl Kostenstellen";
		    this.tvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // CountNumberField
		    // 
		    this.CountNumberField.DecimalPlaces = 0;
		    this.CountNumberField.EmptyValueAllowed = false;
		    this.CountNumberField.IntegerOnly = false;
		    this.CountNumberField.Location = new System.Drawing.Point(517, 6);
		    this.CountNumberField.MinDigits = 0;
		    this.CountNumberField.Name = "CountNumberField";
		    this.CountNumberField.PositiveValuesOnly = true;
		    this.CountNumberField.ReadOnly = true;
		    this.CountNumberField.Required = false;
		    this.CountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.CountNumberField.ShowThousandSeparator = true;
		    this.CountNumberField.ShowZero = false;
		    this.CountNumberField.Size = new System.Drawing.Size(150, 21);
		    this.CountNumberField.TabIndex = 7;
		    // 
		    // button2
		    // 
		    this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.button2.Location = new System.Drawing.Point(3, 2);
		    this.button2.Name = "button2";
		    this.button2.Size = new System.Drawing.Size(126, 25);
		    this.button2.TabIndex = 1;
		    this.button2.Tag = "4160";
		    this.button2.Text = "<-- Hierarchy Dialog";
		    this.button2.Visible = false;
		    this.button2.Click += new System.EventHandler(this.button2_Click);
		    // 
		    // tvLabel6
		    // 
		    this.tvLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel6.AutoTruncate = true;
		    this.tvLabel6.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel6.CheckBox = this.AdmissibleCheckBox;
		    this.tvLabel6.FocusControl = null;
		    this.tvLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel6.Location = new System.Drawing.Point(222, 10);
		    this.tvLabel6.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel6.Name = "tvLabel6";
		    this.tvLabel6.Size = new System.Drawing.Size(88, 13);
		    this.tvLabel6.TabIndex = 28;
		    this.tvLabel6.Text = "Mit KOA Vorgabe";
		    this.tvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // AdmissibleCheckBox
		    // 
		    this.AdmissibleCheckBox.AutoSize = true;
		    this.AdmissibleCheckBox.Enabled = false;
		    this.AdmissibleCheckBox.Location = new System.Drawing.Point(313, 9);
		    this.AdmissibleCheckBox.Name = "AdmissibleCheckBox";
		    this.AdmissibleCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.AdmissibleCheckBox.TabIndex = 27;
		    this.AdmissibleCheckBox.UseVisualStyleBackColor = true;
		    this.AdmissibleCheckBox.VLabel = this.tvLabel6;
		    // 
		    // Panel3
		    // 
		    this.Panel3.Caption = null;
		    this.Panel3.Controls.Add(this.OkButton);
		    this.Panel3.Controls.Add(this.Cancel_Button);
		    this.Panel3.Dock = System.Windows.Forms.DockStyle.Right;
		    this.Panel3.Location = new System.Drawing.Point(766, 0);
		    this.Panel3.Name = "Panel3";
		    this.Panel3.ShouldTranslate = true;
		    this.Panel3.Size = new System.Drawing.Size(167, 32);
		    this.Panel3.TabIndex = 0;
		    this.Panel3.Text = null;
		    // 
		    // OkButton
		    // 
		    this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.OkButton.Location = new System.Drawing.Point(0, 2);
		    this.OkButton.Name = "OkButton";
		    this.OkButton.Size = new System.Drawing.Size(75, 25);
		    this.OkButton.TabIndex = 0;
		    this.OkButton.Tag = "4160";
		    this.OkButton.Text = "OK";
		    // 
		    // Cancel_Button
		    // 
		    this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.Cancel_Button.Location = new System.Drawing.Point(85, 2);
		    this.Cancel_Button.Name = "Cancel_Button";
		    this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
		    this.Cancel_Button.TabIndex = 1;
		    this.Cancel_Button.Tag = "4162";
		    this.Cancel_Button.Text = "Cancel";
		    this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
		    // 
		    // Panel4
		    // 
		    this.Panel4.Caption = null;
		    this.Panel4.Controls.Add(this.Panel5);
		    this.Panel4.Controls.Add(this.Panel6);
		    this.Panel4.Dock = System.Windows.Forms.DockStyle.Top;
		    this.Panel4.Location = new System.Drawing.Point(0, 0);
		    this.Panel4.Name = "Panel4";
		    this.Panel4.ShouldTranslate = true;
		    this.Panel4.Size = new System.Drawing.Size(933, 91);
		    this.Panel4.TabIndex = 0;
		    this.Panel4.Text = null;
		    // 
		    // Panel5
		    // 
		    this.Panel5.Caption = null;
		    this.Panel5.Controls.Add(this.Button1);
		    this.Panel5.Dock = System.Windows.Forms.DockStyle.Right;
		    this.Panel5.Location = new System.Drawing.Point(839, 0);
		    this.Panel5.Name = "Panel5";
		    this.Panel5.ShouldTranslate = true;
		    this.Panel5.Size = new System.Drawing.Size(94, 91);
		    this.Panel5.TabIndex = 1;
		    this.Panel5.Text = null;
		    // 
		    // Button1
		    // 
		    this.Button1.Location = new System.Drawing.Point(13, 12);
		    this.Button1.Name = "Button1";
		    this.Button1.Size = new System.Drawing.Size(75, 25);
		    this.Button1.TabIndex = 0;
		    this.Button1.Text = "Search";
		    this.Button1.Click += new System.EventHandler(this.Button1_Click);
		    // 
		    // Panel6
		    // 
		    this.Panel6.Caption = null;
		    this.Panel6.Controls.Add(this.tvLabel9);
		    this.Panel6.Controls.Add(this.TypeComboBox);
		    this.Panel6.Controls.Add(this.tvLabel8);
		    this.Panel6.Controls.Add(this.ShortnameEdit);
		    this.Panel6.Controls.Add(this.tvLabel7);
		    this.Panel6.Controls.Add(this.WithAmountCheckBox);
		    this.Panel6.Controls.Add(this.LeaderCheckBox);
		    this.Panel6.Controls.Add(this.ValidFromVLabel);
		    this.Panel6.Controls.Add(this.ValidFromDateField);
		    this.Panel6.Controls.Add(this.tvLabel5);
		    this.Panel6.Controls.Add(this.WithValuesCheckBox);
		    this.Panel6.Controls.Add(this.WithValidCheckBox);
		    this.Panel6.Controls.Add(this.tvLabel3);
		    this.Panel6.Controls.Add(this.LeaderEdit);
		    this.Panel6.Controls.Add(this.DescriptionEdit);
		    this.Panel6.Controls.Add(this.tvLabel2);
		    this.Panel6.Controls.Add(this.CodeToEdit);
		    this.Panel6.Controls.Add(this.tvLabel1);
		    this.Panel6.Controls.Add(this.DepthEdit);
		    this.Panel6.Controls.Add(this.Translator);
		    this.Panel6.Controls.Add(this.RoundLabel);
		    this.Panel6.Controls.Add(this.IsWithDescriptionCheckBox);
		    this.Panel6.Controls.Add(this.SelectCodeLabel);
		    this.Panel6.Controls.Add(this.CodeFromEdit);
		    this.Panel6.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.Panel6.Location = new System.Drawing.Point(0, 0);
		    this.Panel6.Name = "Panel6";
		    this.Panel6.ShouldTranslate = true;
		    this.Panel6.Size = new System.Drawing.Size(933, 91);
		    this.Panel6.TabIndex = 0;
		    this.Panel6.Text = null;
		    // 
		    // tvLabel9
		    // 
		    this.tvLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel9.AutoTruncate = true;
		    this.tvLabel9.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel9.CheckBox = this.IsWithDescriptionCheckBox;
		    this.tvLabel9.FocusControl = null;
		    this.tvLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel9.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel9.Location = new System.Drawing.Point(365, 67);
		    this.tvLabel9.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel9.Name = "tvLabel9";
		    this.tvLabel9.Size = new System.Drawing.Size(31, 13);
		    this.tvLabel9.TabIndex = 35;
		    this.tvLabel9.Text = "Type";
		    this.tvLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // IsWithDescriptionCheckBox
		    // 
		    this.IsWithDescriptionCheckBox.AutoSize = true;
		    this.IsWithDescriptionCheckBox.Location = new System.Drawing.Point(381, 41);
		    this.IsWithDescriptionCheckBox.Name = "IsWithDescriptionCheckBox";
		    this.IsWithDescriptionCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.IsWithDescriptionCheckBox.TabIndex = 11;
		    this.IsWithDescriptionCheckBox.UseVisualStyleBackColor = true;
		    this.IsWithDescriptionCheckBox.VLabel = this.RoundLabel;
		    this.IsWithDescriptionCheckBox.Click += new System.EventHandler(this.IsLongDescriptionCheckBox_Click);
		    // 
		    // RoundLabel
		    // 
		    this.RoundLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.RoundLabel.AutoTruncate = true;
		    this.RoundLabel.BackColor = System.Drawing.Color.Transparent;
		    this.RoundLabel.CheckBox = this.IsWithDescriptionCheckBox;
		    this.RoundLabel.FocusControl = null;
		    this.RoundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.RoundLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.RoundLabel.Location = new System.Drawing.Point(294, 40);
		    this.RoundLabel.Margin = new System.Windows.Forms.Padding(0);
		    this.RoundLabel.Name = "RoundLabel";
		    this.RoundLabel.Size = new System.Drawing.Size(84, 13);
		    this.RoundLabel.TabIndex = 12;
		    this.RoundLabel.Text = "mit Bezeichnung";
		    this.RoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // TypeComboBox
		    // 
		    this.TypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		    this.TypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		    this.TypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		    this.TypeComboBox.Delimiter = '|';
		    this.TypeComboBox.DropDownColumns = 1;
		    this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.TypeComboBox.ItemHeight = 13;
		    this.TypeComboBox.ItemIndex = -1;
		    this.TypeComboBox.LicenseCode = null;
		    this.TypeComboBox.Location = new System.Drawing.Point(402, 64);
		    this.TypeComboBox.Name = "TypeComboBox";
		    this.TypeComboBox.Required = false;
		    this.TypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.TypeComboBox.Size = new System.Drawing.Size(158, 21);
		    this.TypeComboBox.TabIndex = 34;
		    this.TypeComboBox.VItems = null;
		    // 
		    // tvLabel8
		    // 
		    this.tvLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel8.AutoTruncate = true;
		    this.tvLabel8.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel8.CheckBox = null;
		    this.tvLabel8.FocusControl = null;
		    this.tvLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel8.Location = new System.Drawing.Point(32, 41);
		    this.tvLabel8.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel8.Name = "tvLabel8";
		    this.tvLabel8.Size = new System.Drawing.Size(88, 13);
		    this.tvLabel8.TabIndex = 33;
		    this.tvLabel8.Tag = "6059";
		    this.tvLabel8.Text = "Kurzbezeichnung";
		    this.tvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // ShortnameEdit
		    // 
		    this.ShortnameEdit.Location = new System.Drawing.Point(123, 38);
		    this.ShortnameEdit.Name = "ShortnameEdit";
		    this.ShortnameEdit.Required = false;
		    this.ShortnameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.ShortnameEdit.Size = new System.Drawing.Size(153, 21);
		    this.ShortnameEdit.TabIndex = 32;
		    // 
		    // tvLabel7
		    // 
		    this.tvLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel7.AutoTruncate = true;
		    this.tvLabel7.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel7.CheckBox = this.WithAmountCheckBox;
		    this.tvLabel7.FocusControl = null;
		    this.tvLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel7.Location = new System.Drawing.Point(595, 73);
		    this.tvLabel7.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel7.Name = "tvLabel7";
		    this.tvLabel7.Size = new System.Drawing.Size(58, 13);
		    this.tvLabel7.TabIndex = 31;
		    this.tvLabel7.Text = "Mit Summe";
		    this.tvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel7.Visible = false;
		    // 
		    // WithAmountCheckBox
		    // 
		    this.WithAmountCheckBox.AutoSize = true;
		    this.WithAmountCheckBox.Location = new System.Drawing.Point(662, 73);
		    this.WithAmountCheckBox.Name = "WithAmountCheckBox";
		    this.WithAmountCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.WithAmountCheckBox.TabIndex = 30;
		    this.WithAmountCheckBox.UseVisualStyleBackColor = true;
		    this.WithAmountCheckBox.VLabel = this.tvLabel7;
		    this.WithAmountCheckBox.Visible = false;
		    // 
		    // LeaderCheckBox
		    // 
		    this.LeaderCheckBox.AutoSize = true;
		    this.LeaderCheckBox.Location = new System.Drawing.Point(381, 19);
		    this.LeaderCheckBox.Name = "LeaderCheckBox";
		    this.LeaderCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.LeaderCheckBox.TabIndex = 29;
		    this.LeaderCheckBox.UseVisualStyleBackColor = true;
		    this.LeaderCheckBox.VLabel = null;
		    this.LeaderCheckBox.Click += new System.EventHandler(this.LeaderCheckBox_Click);
		    // 
		    // ValidFromVLabel
		    // 
		    this.ValidFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.ValidFromVLabel.AutoTruncate = true;
		    this.ValidFromVLabel.BackColor = System.Drawing.Color.Transparent;
		    this.ValidFromVLabel.CheckBox = null;
		    this.ValidFromVLabel.FocusControl = null;
		    this.ValidFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.ValidFromVLabel.Location = new System.Drawing.Point(32, 67);
		    this.ValidFromVLabel.Margin = new System.Windows.Forms.Padding(0);
		    this.ValidFromVLabel.Name = "ValidFromVLabel";
		    this.ValidFromVLabel.Size = new System.Drawing.Size(75, 13);
		    this.ValidFromVLabel.TabIndex = 26;
		    this.ValidFromVLabel.Text = "nur gültige am";
		    this.ValidFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // ValidFromDateField
		    // 
		    this.ValidFromDateField.Location = new System.Drawing.Point(146, 64);
		    this.ValidFromDateField.Name = "ValidFromDateField";
		    this.ValidFromDateField.Required = false;
		    this.ValidFromDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.ValidFromDateField.Size = new System.Drawing.Size(121, 21);
		    this.ValidFromDateField.TabIndex = 23;
		    // 
		    // tvLabel5
		    // 
		    this.tvLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel5.AutoTruncate = true;
		    this.tvLabel5.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel5.CheckBox = this.WithValuesCheckBox;
		    this.tvLabel5.FocusControl = null;
		    this.tvLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel5.Location = new System.Drawing.Point(694, 73);
		    this.tvLabel5.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel5.Name = "tvLabel5";
		    this.tvLabel5.Size = new System.Drawing.Size(79, 13);
		    this.tvLabel5.TabIndex = 25;
		    this.tvLabel5.Text = "nur mit Werten";
		    this.tvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel5.Visible = false;
		    // 
		    // WithValuesCheckBox
		    // 
		    this.WithValuesCheckBox.AutoSize = true;
		    this.WithValuesCheckBox.Location = new System.Drawing.Point(782, 72);
		    this.WithValuesCheckBox.Name = "WithValuesCheckBox";
		    this.WithValuesCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.WithValuesCheckBox.TabIndex = 24;
		    this.WithValuesCheckBox.UseVisualStyleBackColor = true;
		    this.WithValuesCheckBox.VLabel = this.tvLabel5;
		    this.WithValuesCheckBox.Visible = false;
		    // 
		    // WithValidCheckBox
		    // 
		    this.WithValidCheckBox.AutoSize = true;
		    this.WithValidCheckBox.Location = new System.Drawing.Point(125, 67);
		    this.WithValidCheckBox.Name = "WithValidCheckBox";
		    this.WithValidCheckBox.Size = new System.Drawing.Size(15, 14);
		    this.WithValidCheckBox.TabIndex = 22;
		    this.WithValidCheckBox.UseVisualStyleBackColor = true;
		    this.WithValidCheckBox.VLabel = null;
		    this.WithValidCheckBox.Click += new System.EventHandler(this.WithValidCheckBox_Click);
		    // 
		    // tvLabel3
		    // 
		    this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel3.AutoTruncate = true;
		    this.tvLabel3.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel3.CheckBox = null;
		    this.tvLabel3.FocusControl = null;
		    this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel3.Location = new System.Drawing.Point(344, 20);
		    this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel3.Name = "tvLabel3";
		    this.tvLabel3.Size = new System.Drawing.Size(34, 13);
		    this.tvLabel3.TabIndex = 20;
		    this.tvLabel3.Tag = "6059";
		    this.tvLabel3.Text = "Leiter";
		    this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // LeaderEdit
		    // 
		    this.LeaderEdit.Location = new System.Drawing.Point(402, 14);
		    this.LeaderEdit.Name = "LeaderEdit";
		    this.LeaderEdit.Required = false;
		    this.LeaderEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.LeaderEdit.Size = new System.Drawing.Size(190, 21);
		    this.LeaderEdit.TabIndex = 19;
		    // 
		    // DescriptionEdit
		    // 
		    this.DescriptionEdit.Location = new System.Drawing.Point(402, 38);
		    this.DescriptionEdit.Name = "DescriptionEdit";
		    this.DescriptionEdit.Required = false;
		    this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.DescriptionEdit.Size = new System.Drawing.Size(263, 21);
		    this.DescriptionEdit.TabIndex = 17;
		    // 
		    // tvLabel2
		    // 
		    this.tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel2.AutoTruncate = true;
		    this.tvLabel2.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel2.CheckBox = null;
		    this.tvLabel2.FocusControl = null;
		    this.tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel2.Location = new System.Drawing.Point(732, 36);
		    this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel2.Name = "tvLabel2";
		    this.tvLabel2.Size = new System.Drawing.Size(48, 13);
		    this.tvLabel2.TabIndex = 16;
		    this.tvLabel2.Tag = "6059";
		    this.tvLabel2.Text = "Code bis";
		    this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel2.Visible = false;
		    // 
		    // CodeToEdit
		    // 
		    this.CodeToEdit.Location = new System.Drawing.Point(783, 33);
		    this.CodeToEdit.Name = "CodeToEdit";
		    this.CodeToEdit.Required = false;
		    this.CodeToEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.CodeToEdit.Size = new System.Drawing.Size(50, 21);
		    this.CodeToEdit.TabIndex = 15;
		    this.CodeToEdit.Visible = false;
		    // 
		    // tvLabel1
		    // 
		    this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.tvLabel1.AutoTruncate = true;
		    this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
		    this.tvLabel1.CheckBox = null;
		    this.tvLabel1.FocusControl = null;
		    this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.tvLabel1.Location = new System.Drawing.Point(749, 17);
		    this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
		    this.tvLabel1.Name = "tvLabel1";
		    this.tvLabel1.Size = new System.Drawing.Size(37, 13);
		    this.tvLabel1.TabIndex = 14;
		    this.tvLabel1.Tag = "6059";
		    this.tvLabel1.Text = "Ebene";
		    this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.tvLabel1.Visible = false;
		    // 
		    // DepthEdit
		    // 
		    this.DepthEdit.Location = new System.Drawing.Point(789, 12);
		    this.DepthEdit.Name = "DepthEdit";
		    this.DepthEdit.Required = false;
		    this.DepthEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.DepthEdit.Size = new System.Drawing.Size(44, 21);
		    this.DepthEdit.TabIndex = 13;
		    this.DepthEdit.Visible = false;
		    // 
		    // Translator
		    // 
		    this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
		    this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		    this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.Translator.DifferentParent = null;
		    this.Translator.Location = new System.Drawing.Point(765, 45);
		    this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
		    this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
		    this.Translator.Module = "TinyCCForm";
		    this.Translator.Name = "Translator";
		    this.Translator.ParentControl = this;
		    this.Translator.Size = new System.Drawing.Size(26, 26);
		    this.Translator.TabIndex = 3;
		    // 
		    // SelectCodeLabel
		    // 
		    this.SelectCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.SelectCodeLabel.AutoTruncate = true;
		    this.SelectCodeLabel.BackColor = System.Drawing.Color.Transparent;
		    this.SelectCodeLabel.CheckBox = null;
		    this.SelectCodeLabel.FocusControl = null;
		    this.SelectCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.SelectCodeLabel.Location = new System.Drawing.Point(67, 16);
		    this.SelectCodeLabel.Margin = new System.Windows.Forms.Padding(0);
		    this.SelectCodeLabel.Name = "SelectCodeLabel";
		    this.SelectCodeLabel.Size = new System.Drawing.Size(53, 13);
		    this.SelectCodeLabel.TabIndex = 1;
		    this.SelectCodeLabel.Tag = "6059";
		    this.SelectCodeLabel.Text = "Code von";
		    this.SelectCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // CodeFromEdit
		    // 
		    this.CodeFromEdit.Location = new System.Drawing.Point(123, 13);
		    this.CodeFromEdit.Name = "CodeFromEdit";
		    this.CodeFromEdit.Required = false;
		    this.CodeFromEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		    this.CodeFromEdit.Size = new System.Drawing.Size(153, 21);
		    this.CodeFromEdit.TabIndex = 0;
		    // 
		    // toolStripMenuItemSearch
		    // 
		    this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
		    this.toolStripMenuItemSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
		    this.toolStripMenuItemSearch.Size = new System.Drawing.Size(244, 22);
		    this.toolStripMenuItemSearch.Text = "Suchen";
		    this.toolStripMenuItemSearch.Click += Button1_Click;
		    // 
		    // TVTinyCCForm
		    // 
		    this.AcceptButton = this.OkButton;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.SystemColors.Control;
		    this.CancelButton = this.Cancel_Button;
		    this.ClientSize = new System.Drawing.Size(933, 470);
		    this.Controls.Add(this.Panel1);
		    this.Controls.Add(this.Panel2);
		    this.Controls.Add(this.Panel4);
		    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.ForeColor = System.Drawing.SystemColors.ControlText;
		    this.ID = "TVTinyCCForm";
		    this.Location = new System.Drawing.Point(287, 290);
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.MinimumSize = new System.Drawing.Size(575, 399);
		    this.Name = "TVTinyCCForm";
		    this.ShowInTaskbar = false;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Tag = "4150";
		    this.Text = "Kostenstelle(n) auswählen";
		    this.Load += new System.EventHandler(this.TVTinyCCForm_Load);
		    this.Shown += new System.EventHandler(this.FormShow);
		    this.Panel1.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
		    this.contextMenuStrip1.ResumeLayout(false);
		    this.Panel2.ResumeLayout(false);
		    this.Panel2.PerformLayout();
		    this.Panel3.ResumeLayout(false);
		    this.Panel4.ResumeLayout(false);
		    this.Panel5.ResumeLayout(false);
		    this.Panel6.ResumeLayout(false);
		    this.Panel6.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
		    this.ResumeLayout(false);
		}
	}
}
#pragma warning restore CS0108
