/*
 * A modal dialog searches the costing groups of one hierarchy by code, level, description and a
 * descriptions flag, and lists the matches read-only in a grid so the user can pick one. Callers
 * set CompanyOid, HierarchyOid and HierarchyType and then call ShowForm, which runs Search before
 * anything is shown. Search builds a CostingGroupFilter from those values and the edit controls,
 * SetBos refills mBos in place, and FillData binds it to the grid. After the dialog closes,
 * GetSelectedHierarchyOid and GetSelectedHierarchy map the selected grid row back to mBos by its
 * index. The hierarchy button closes with Cancel and sets IsCallHierarchyDialog, which stays true
 * for later ShowForm calls on the same instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using VWE.Framework.Base.Controls;
using BasicCostingWrapper;
using VWE.Framework.Base.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;

namespace CostingEditDialogs
{
	public class TVTinyCTForm : TVForm
	{
        public TVPanel Panel1;
        public DBGrid ItemsGrid;
        private DBGridViewTextBoxColumn column_0;
        private DBGridViewTextBoxColumn column_1;
        private DBGridViewTextBoxColumn column_2;
        private DBGridViewTextBoxColumn column_3;
        private DBGridViewTextBoxColumn column_4;
        private DBGridViewTextBoxColumn column_5;
        public TVPanel Panel2;
        public TVLabel RoundLabel;
        public TVCheckBox IsLongDescriptionCheckBox;
        public TVPanel Panel3;
        public Button OkButton;
        public Button Cancel_Button;
        public TVPanel Panel4;
        public TVPanel Panel5;
        public Button Button1;
        public TVPanel Panel6;
        public TVLabel SelectCodeLabel;
        public TVEdit SelectCostcenterCodeFromEdit;
        public TVTranslator Translator;

		/// <summary>
		/// Result list bound to the grid. It is created once in the constructor and only cleared
		/// and refilled afterwards, so the grid binding and the row-index lookups always refer to
		/// the same instance.
		/// </summary>
		VWE.Framework.Base.Data.SortableBindingList<TinyCostingGroup> mBos;
		/// <summary>
		/// When true, UpdateButtons disables both OK and Cancel.
		/// </summary>
		private bool mCanStop;
		/// <summary>
		/// Copy of ShowForm's mustShow argument. When it is false and a code is given, a single
		/// match closes the form without showing it.
		/// </summary>
		private bool mMustShow;
		private int mCount;
		private string sfuCode;
		private List<TinyCostingGroup> SelectedItems;
        public Button button2;
        public TVLabel tvLabel1;
        public TVEdit DepthEdit;
        public TVLabel tvLabel2;
        public TVEdit NoteEdit;
        public TVEdit DescriptionEdit;
        public TVLabel tvLabel3;
        public TVEdit LeaderEdit;
        public TVLabel CodeHierarchyLabel;
        
        private VarCom10.SharedImageList1 sharedImageList11;
        /// <summary>
        /// Created from the shared image list with components as its container, so
        /// DisposeComponents releases it.
        /// </summary>
        protected internal ImageList BaseImageListSmall;
        
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Called from Dispose(true). The container is null if InitializeComponent failed before
		/// creating it, hence the check.
		/// </summary>
		private void DisposeComponents()
		{
			System.ComponentModel.IContainer container;
			container=this.components;
			if (container 
				!= null)
			{
				container.Dispose();
			}
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTinyCTForm));
            this.Panel1 = new VarCom10.TVPanel();
            this.ItemsGrid = new VWE.Framework.Base.Controls.DBGrid();
            this.column_0 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_1 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_2 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_3 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_4 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_5 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.Panel2 = new VarCom10.TVPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.Panel3 = new VarCom10.TVPanel();
            this.OkButton = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Panel4 = new VarCom10.TVPanel();
            this.Panel5 = new VarCom10.TVPanel();
            this.Button1 = new System.Windows.Forms.Button();
            this.Panel6 = new VarCom10.TVPanel();
            this.CodeHierarchyLabel = new VarCom10.TVLabel();
            this.IsLongDescriptionCheckBox = new VarCom10.TVCheckBox();
            this.RoundLabel = new VarCom10.TVLabel();
            this.DescriptionEdit = new VarCom10.TVEdit();
            this.tvLabel2 = new VarCom10.TVLabel();
            this.NoteEdit = new VarCom10.TVEdit();
            this.tvLabel1 = new VarCom10.TVLabel();
            this.DepthEdit = new VarCom10.TVEdit();
            this.Translator = new VarCom10.TVTranslator();
            this.SelectCodeLabel = new VarCom10.TVLabel();
            this.SelectCostcenterCodeFromEdit = new VarCom10.TVEdit();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            this.tvLabel3 = new VarCom10.TVLabel();
            this.LeaderEdit = new VarCom10.TVEdit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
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
            this.Panel1.Size = new System.Drawing.Size(933, 341);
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
            this.ItemsGrid.Size = new System.Drawing.Size(933, 341);
            this.ItemsGrid.TabIndex = 0;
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
            this.column_1.HeaderText = "Description";
            this.column_1.Name = "column_1";
            this.column_1.ReadOnly = true;
            this.column_1.Width = 200;
            // 
            // column_2
            // 
            this.column_2.HeaderText = "Ebene";
            this.column_2.MinimumWidth = 50;
            this.column_2.Name = "column_2";
            this.column_2.ReadOnly = true;
            // 
            // column_3
            // 
            this.column_3.HeaderText = "Notiz";
            this.column_3.MinimumWidth = 200;
            this.column_3.Name = "column_3";
            this.column_3.ReadOnly = true;
            this.column_3.Width = 200;
            // 
            // column_4
            // 
            this.column_4.HeaderText = "Leiter";
            this.column_4.MinimumWidth = 150;
            this.column_4.Name = "column_4";
            this.column_4.ReadOnly = true;
            this.column_4.Width = 150;
            // 
            // column_5
            // 
            this.column_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_5.HeaderText = "überg. Grp";
            this.column_5.MinimumWidth = 50;
            this.column_5.Name = "column_5";
            this.column_5.ReadOnly = true;
            // 
            // Panel2
            // 
            this.Panel2.Caption = null;
            this.Panel2.Controls.Add(this.button2);
            this.Panel2.Controls.Add(this.Panel3);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 432);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(933, 49);
            this.Panel2.TabIndex = 2;
            this.Panel2.Text = null;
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
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            this.Panel3.Size = new System.Drawing.Size(167, 49);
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
            this.Panel6.Controls.Add(this.tvLabel3);
            this.Panel6.Controls.Add(this.LeaderEdit);
            this.Panel6.Controls.Add(this.CodeHierarchyLabel);
            this.Panel6.Controls.Add(this.DescriptionEdit);
            this.Panel6.Controls.Add(this.tvLabel2);
            this.Panel6.Controls.Add(this.NoteEdit);
            this.Panel6.Controls.Add(this.tvLabel1);
            this.Panel6.Controls.Add(this.DepthEdit);
            this.Panel6.Controls.Add(this.Translator);
            this.Panel6.Controls.Add(this.RoundLabel);
            this.Panel6.Controls.Add(this.IsLongDescriptionCheckBox);
            this.Panel6.Controls.Add(this.SelectCodeLabel);
            this.Panel6.Controls.Add(this.SelectCostcenterCodeFromEdit);
            this.Panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel6.Location = new System.Drawing.Point(0, 0);
            this.Panel6.Name = "Panel6";
            this.Panel6.ShouldTranslate = true;
            this.Panel6.Size = new System.Drawing.Size(933, 91);
            this.Panel6.TabIndex = 0;
            this.Panel6.Text = null;
            // 
            // CodeHierarchyLabel
            // 
            this.CodeHierarchyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CodeHierarchyLabel.AutoTruncate = true;
            this.CodeHierarchyLabel.BackColor = System.Drawing.Color.Transparent;
            this.CodeHierarchyLabel.CheckBox = this.IsLongDescriptionCheckBox;
            this.CodeHierarchyLabel.FocusControl = null;
            this.CodeHierarchyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeHierarchyLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CodeHierarchyLabel.Location = new System.Drawing.Point(45, 75);
            this.CodeHierarchyLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CodeHierarchyLabel.Name = "CodeHierarchyLabel";
            this.CodeHierarchyLabel.Size = new System.Drawing.Size(84, 13);
            this.CodeHierarchyLabel.TabIndex = 18;
            this.CodeHierarchyLabel.Text = "mit Bezeichnung";
            this.CodeHierarchyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IsLongDescriptionCheckBox
            // 
            this.IsLongDescriptionCheckBox.AutoSize = true;
            this.IsLongDescriptionCheckBox.Location = new System.Drawing.Point(123, 43);
            this.IsLongDescriptionCheckBox.Name = "IsLongDescriptionCheckBox";
            this.IsLongDescriptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.IsLongDescriptionCheckBox.TabIndex = 11;
            this.IsLongDescriptionCheckBox.UseVisualStyleBackColor = true;
            this.IsLongDescriptionCheckBox.VLabel = this.RoundLabel;
            // 
            // RoundLabel
            // 
            this.RoundLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RoundLabel.AutoTruncate = true;
            this.RoundLabel.BackColor = System.Drawing.Color.Transparent;
            this.RoundLabel.CheckBox = this.IsLongDescriptionCheckBox;
            this.RoundLabel.FocusControl = null;
            this.RoundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RoundLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RoundLabel.Location = new System.Drawing.Point(21, 43);
            this.RoundLabel.Margin = new System.Windows.Forms.Padding(0);
            this.RoundLabel.Name = "RoundLabel";
            this.RoundLabel.Size = new System.Drawing.Size(84, 13);
            this.RoundLabel.TabIndex = 12;
            this.RoundLabel.Text = "mit Bezeichnung";
            this.RoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(144, 40);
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
            this.tvLabel2.Location = new System.Drawing.Point(436, 16);
            this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel2.Name = "tvLabel2";
            this.tvLabel2.Size = new System.Drawing.Size(31, 13);
            this.tvLabel2.TabIndex = 16;
            this.tvLabel2.Tag = "6059";
            this.tvLabel2.Text = "Notiz";
            this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tvLabel2.Visible = false;
            // 
            // NoteEdit
            // 
            this.NoteEdit.Location = new System.Drawing.Point(486, 11);
            this.NoteEdit.Name = "NoteEdit";
            this.NoteEdit.Required = false;
            this.NoteEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.NoteEdit.Size = new System.Drawing.Size(158, 21);
            this.NoteEdit.TabIndex = 15;
            this.NoteEdit.Visible = false;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = true;
            this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel1.Location = new System.Drawing.Point(313, 16);
            this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new System.Drawing.Size(37, 13);
            this.tvLabel1.TabIndex = 14;
            this.tvLabel1.Tag = "6059";
            this.tvLabel1.Text = "Ebene";
            this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DepthEdit
            // 
            this.DepthEdit.Location = new System.Drawing.Point(363, 11);
            this.DepthEdit.Name = "DepthEdit";
            this.DepthEdit.Required = false;
            this.DepthEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DepthEdit.Size = new System.Drawing.Size(44, 21);
            this.DepthEdit.TabIndex = 13;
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
            this.Translator.Module = "GroupDlg";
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
            this.SelectCodeLabel.Location = new System.Drawing.Point(73, 18);
            this.SelectCodeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SelectCodeLabel.Name = "SelectCodeLabel";
            this.SelectCodeLabel.Size = new System.Drawing.Size(32, 13);
            this.SelectCodeLabel.TabIndex = 1;
            this.SelectCodeLabel.Tag = "6059";
            this.SelectCodeLabel.Text = "Code";
            this.SelectCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectCostcenterCodeFromEdit
            // 
            this.SelectCostcenterCodeFromEdit.Location = new System.Drawing.Point(123, 13);
            this.SelectCostcenterCodeFromEdit.Name = "SelectCostcenterCodeFromEdit";
            this.SelectCostcenterCodeFromEdit.Required = false;
            this.SelectCostcenterCodeFromEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.SelectCostcenterCodeFromEdit.Size = new System.Drawing.Size(153, 21);
            this.SelectCostcenterCodeFromEdit.TabIndex = 0;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = true;
            this.tvLabel3.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel3.Location = new System.Drawing.Point(436, 43);
            this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new System.Drawing.Size(34, 13);
            this.tvLabel3.TabIndex = 20;
            this.tvLabel3.Tag = "6059";
            this.tvLabel3.Text = "Leiter";
            this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tvLabel3.Visible = false;
            // 
            // LeaderEdit
            // 
            this.LeaderEdit.Location = new System.Drawing.Point(486, 38);
            this.LeaderEdit.Name = "LeaderEdit";
            this.LeaderEdit.Required = false;
            this.LeaderEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.LeaderEdit.Size = new System.Drawing.Size(158, 21);
            this.LeaderEdit.TabIndex = 19;
            this.LeaderEdit.Visible = false;
            // 
            // TVTinyCTForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(933, 481);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "TVTinyCTForm";
            this.Location = new System.Drawing.Point(287, 290);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(575, 399);
            this.Name = "TVTinyCTForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4150";
            this.Text = "Kostenart auswählen";
            this.Load += new System.EventHandler(this.TVTinyCTForm_Load);
            this.Shown += new System.EventHandler(this.FormShow);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            this.Panel6.ResumeLayout(false);
            this.Panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        private void FormShow(object sender, EventArgs e)
        {
            this.ItemsGrid.Focus();
        }

        private void ItemsGridKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter closes with OK only when there are results, so an empty search keeps the
            // dialog open.
            if (e.KeyChar == '\r' && mBos.Count > 0)
            {
                // Marks Enter as consumed so it is not processed further once it has closed the
                // form.
                e.Handled = true;
                // Setting DialogResult on a modally shown form closes it with that result.
                DialogResult = DialogResult.OK;
            }
        }

        private void ItemsGridDblClick(object sender, EventArgs e)
        {
            // A double click on an empty grid does not close the dialog.
            if (mBos.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Forbids editing any cell, matching the read-only grid and columns.
        /// </summary>
        private void ItemsGridCanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
        {
            CanEdit = false;
        }        

		public TVTinyCTForm()
		{
			bool initialized = false;
			try
			{
				InitializeComponent();
				mBos = new VWE.Framework.Base.Data.SortableBindingList<TinyCostingGroup>();
                // Starts false. Only button2_Click sets it to true.
                IsCallHierarchyDialog = false;
                // Translation and the flags are skipped in the designer, where the runtime
                // services are not available.
                if (!this.DesignMode && !VarCom10.NetHelpers.Designing())
				{
                    mCanStop = false;
                    mMustShow = true;
					GuiHelper.TranslateComponent(this);
				}
				initialized=true;
			}
			finally
			{
				// If InitializeComponent or translation throws, the partly built form is disposed
				// before the exception leaves the constructor.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void TVTinyCTForm_Load(object sender, EventArgs e)
		{
			// The form takes its icon from the first open form of the application.
			this.Icon = Application.OpenForms[0].Icon;
		}

		void Button1_Click(object sender, EventArgs e)
		{
			Search();
		}
        /// <summary>
        /// Runs after every refill of mBos. mBos is passed by ref, and each name must be a property
        /// of TinyCostingGroup.
        /// </summary>
        private void FillData()
        {
            // The column names here match the grid columns in order: code, description, level,
            // note, leader, parent group.
            this.ItemsGrid.SetDataSource(ref this.mBos,
                "Code",
                "Description",
                "Depth",
                "Note",
                "Leader",
                "CodeParentGroup");
        }

		private void Search()
		{
			// The wait cursor is disposed in finally, so it resets even when an exception other
			// than VException escapes.
			VWaitCursor waitCursor = new VWaitCursor();
			CostingGroupFilter flt;
			try
			{
				mCount = -1;

                flt = new CostingGroupFilter();
                // Every search field is read from the controls at search time, so changing them
                // takes effect only on the next Search.
                flt.CodeOfGroup = this.SelectCostcenterCodeFromEdit.Text;
                // Company, type and hierarchy come from the properties the caller sets before
                // ShowForm, because ShowForm searches right away.
                flt.OidCostingCompany = mOidCompany;
                flt.Type = mHierarchyType;
                flt.OidCostingHierarchy = mOidHierarchy;
                // Results are requested for the ObjectID of the locale manager's current language.
                flt.OidClientLanguage = LocaleManager.Instance().GetCurrentLanguage().ObjectID;
                flt.IsWithDescriptions = this.IsWithDescriptions;
                // Depth is passed as the raw text of DepthEdit, without parsing.
                flt.Depth = this.Depth;
                flt.Description = this.Description;
                
                try
				{
                    // On a VException the message is shown and mBos keeps the results of the
                    // previous search.
                    this.SetBos(TinyCostingGroup.GetHierarchyGroupsWithFilter(flt));
				}
				catch (VException e)
				{
					TVMessageForm.ShowException(e);
				}

				// Runs even after a failed search, so the buttons match whatever mBos holds at
				// that point.
				UpdateButtons();
			}
			finally
			{
				waitCursor.Dispose();
			}
		}

		private void UpdateButtons()
		{
			// Focus is moved only when the form is visible and has results.
			if (mBos != null && mBos.Count > 0 && this.Visible)
			{
				ItemsGrid.Focus();
			}

			// OK needs at least one result; both buttons are disabled while mCanStop is true.
			OkButton.Enabled = !mCanStop && mBos != null && mBos.Count > 0;
			Cancel_Button.Enabled = !mCanStop;
		}

		/// <summary>
		/// A null list makes the foreach throw, and that exception is not a VException, so it
		/// leaves Search through the finally that resets the cursor.
		/// </summary>
		private void SetBos(List<TinyCostingGroup> tinys)
		{
			// Old results are cleared first, so a new search never mixes with the previous
			// matches.
			this.mBos.Clear();
			foreach (TinyCostingGroup tiny in tinys)
				this.mBos.Add(tiny);

            FillData();
		}

		/// <summary>
		/// Runs the search before any dialog is shown. With mustShow false and a non-empty code,
		/// exactly one match returns OK without showing the dialog. Otherwise the dialog opens with
		/// the matches.
		/// </summary>
		public DialogResult ShowForm(string code, bool mustShow)
		{
			mMustShow = mustShow;
			// The code is written into the edit because Search reads its filter from there, and
			// the user then sees it when the dialog opens.
			this.SelectCostcenterCodeFromEdit.Text = code;

			if (!mMustShow && !string.IsNullOrEmpty(code))
			{
				Search();
				// Example: ShowForm("100", false) with one matching group returns OK without a
				// window. With three matches, the dialog opens listing all three.
				if (mBos.Count == 1)
				{
                    // Selecting row 0 lets GetSelectedHierarchyOid and GetSelectedHierarchy read
                    // the single match even though the dialog never opened. This relies on
                    // FillData having bound the grid rows during Search.
                    this.ItemsGrid.Rows[0].Selected = true;
					return DialogResult.OK;
				}
				// Zero or several matches still open the dialog so the user can refine the search
				// or choose a group.
				return ShowDialog();
			}
			else
			{
				// With mustShow true or an empty code, the search still runs, so the dialog opens
				// already filled. An empty code searches with an empty CodeOfGroup.
				Search();
			}

			UpdateButtons();

			return ShowDialog();
		}

		/// <summary>
		/// Returns null when there are no results, no selected row, or the lookup throws a
		/// VException (which is shown to the user first).
		/// </summary>
		public HierarchyGroup GetSelectedHierarchy()
		{
			if (mBos.Count == 0)
			{
				return null;
			}

            if (ItemsGrid.SelectedRows.Count == 0)
			{
				return null;
			}

			HierarchyGroup group = null;
			try
			{
				// The selected row's index picks the item in mBos. Its GroupObjectID is then used
				// to fetch the group, which is wrapped in a new HierarchyGroup.
				group = new HierarchyGroup(HierarchyGroup.GetHierarchyGroup(mBos[ItemsGrid.SelectedRows[0].Index].GroupObjectID));
			}
			catch (VException e)
			{
				VarCom10.TVMessageForm.ShowException(e);
				return null;
			}

			return group;
		}

		/// <summary>
		/// Returns "" rather than null when there are no results or no selected row.
		/// </summary>
		public string GetSelectedHierarchyOid()
		{
			if (mBos.Count == 0)
			{
				return "";
			}

            if (ItemsGrid.SelectedRows.Count == 0)
			{
				return "";
			}

			// The selected row's Index is used directly as an index into mBos. This holds only
			// while the grid rows are bound one-to-one to mBos.
			return mBos[ItemsGrid.SelectedRows[0].Index].GroupObjectID;
		}        

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes GetSelectedHierarchyOid return "" and
            // GetSelectedHierarchy return null after a cancel.
            this.ItemsGrid.ClearSelection();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The handler sets Cancel as the result, so callers tell "back to hierarchy dialog"
            // apart from a plain cancel only through IsCallHierarchyDialog.
            this.IsCallHierarchyDialog = true;
            // Button.OnClick has already set the form's result to this button's OK before raising
            // Click, so this assignment replaces it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        
        String mOidHierarchy;
        /// <summary>
        /// Read by Search as the filter's OidCostingHierarchy.
        /// </summary>
        public string HierarchyOid
        {
            get
            {
                return mOidHierarchy;
            }
            set
            {
                mOidHierarchy = value;
            }
        }

        String mOidCompany;
        /// <summary>
        /// Read by Search as the filter's OidCostingCompany.
        /// </summary>
        public string CompanyOid
        {
            get
            {
                return mOidCompany;
            }
            set
            {
                mOidCompany = value;
            }
        }

        BasicCostingWrapper.HierarchyTypeEnum mHierarchyType;
        /// <summary>
        /// Read by Search as the filter's Type.
        /// </summary>
        public BasicCostingWrapper.HierarchyTypeEnum HierarchyType
        {
            get
            {
                return mHierarchyType;
            }
            set
            {
                mHierarchyType = value;
            }
        }

        bool mIsCallHierarchyDlg;
        public bool IsCallHierarchyDialog
        {
            get
            {
                return mIsCallHierarchyDlg;
            }
            set
            {
                mIsCallHierarchyDlg = value;
            }
        }

        public string Depth
        {
            get
            {
                return this.DepthEdit.Text;
            }
            set
            {
                this.DepthEdit.Text = value;
            }
        }

        /// <summary>
        /// Backed by NoteEdit, which is hidden and not read when Search builds the filter.
        /// </summary>
        public string Note
        {
            get
            {
                return this.NoteEdit.Text;
            }
            set
            {
                this.NoteEdit.Text = value;
            }
        }

        /// <summary>
        /// Backed by LeaderEdit, which is hidden and not read when Search builds the filter.
        /// </summary>
        public string Leader
        {
            get
            {
                return this.LeaderEdit.Text;
            }
            set
            {
                this.LeaderEdit.Text = value;
            }
        }

        /// <summary>
        /// Backed by the checkbox and passed to the filter as IsWithDescriptions on the next
        /// Search.
        /// </summary>
        public bool IsWithDescriptions
        {
            get
            {
                return this.IsLongDescriptionCheckBox.Checked;
            }
            set
            {
                this.IsLongDescriptionCheckBox.Checked = value;
            }
        }

        public string Description
        {
            get
            {
                return this.DescriptionEdit.Text;
            }
            set
            {
                this.DescriptionEdit.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes CodeHierarchyLabel's text. Search does not read it.
        /// </summary>
        public string CodeHierarchy
        {
            get
            {
                return this.CodeHierarchyLabel.Text;
            }
            set
            {
                this.CodeHierarchyLabel.Text = value;
            }
        }

		/// <summary>
		/// On disposing, designer components are released first; base.Dispose runs in finally so it
		/// happens even if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				// Returning here keeps base.Dispose from running a second time with false.
				return;
			}
			base.Dispose(false);
		}

	}
}
