using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VarCom10;
using BaseWrapper;
using Nomledger;
using NomledgerComponents;

namespace VNominalTransactionPreset
{
    /// <summary>
    /// Summary description for TVNominalTransactionPresetDetailFrame.
    /// </summary>
    public class TVNominalTransactionPresetDetailFrame : ImageListUserControl
    {
        public TVPanel Panel1;
        public VarCom10.TVPanel Panel2;
        public VarCom10.TVLabel CodeLabel;
        public VarCom10.TVLabel DescriptionLabel;
        public VarCom10.TVLabel ChangeableLabel;
        public VarCom10.TVLabel AmountPercentageCodeLabel;
        public VarCom10.TVLabel DocumentTypeLabel;
        public VarCom10.TVLabel TaxTypeLabel;
        public VarCom10.TVEdit CodeEdit;
        public VarCom10.TVEdit DescriptionEdit;
        public VarCom10.TVCheckBox ChangeableCheckBox;
        public VarCom10.TVComboBox AmountPercentageComboBox;
        public VarCom10.TVComboBox DocumentTypeComboBox;
        public VarCom10.TVComboBox TaxTypeComboBox;
        public NomledgerComponents.TVTransactionSumPanel VTransactionSumPanel1;
        public Nomledger.TVNominalLedgerSplitPanel NominalAccountSplitPanel1;
        public VarCom10.TVTranslator Translator;
        protected NominalTransactionPresetDetailState mState;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        public TVNominalTransactionPresetDetailFrame() : base()
        {
            
            InitializeComponent();

        }

        public VState GetState()
        {
            if (mState == null)
                throw new InternalException("TVNominalTransactionPresetDetailFrame::GetState(void)");
            return mState;
        }

        public void SetState(NominalTransactionPresetDetailState state)
        {
            mState = state;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalTransactionPresetDetailFrame));
            this.Panel1 = new VarCom10.TVPanel();
            this.VTransactionSumPanel1 = new NomledgerComponents.TVTransactionSumPanel();
            this.Panel2 = new VarCom10.TVPanel();
            this.CodeLabel = new VarCom10.TVLabel();
            this.DescriptionLabel = new VarCom10.TVLabel();
            this.ChangeableLabel = new VarCom10.TVLabel();
            this.AmountPercentageCodeLabel = new VarCom10.TVLabel();
            this.DocumentTypeLabel = new VarCom10.TVLabel();
            this.TaxTypeLabel = new VarCom10.TVLabel();
            this.CodeEdit = new VarCom10.TVEdit();
            this.DescriptionEdit = new VarCom10.TVEdit();
            this.ChangeableCheckBox = new VarCom10.TVCheckBox();
            this.AmountPercentageComboBox = new VarCom10.TVComboBox();
            this.DocumentTypeComboBox = new VarCom10.TVComboBox();
            this.TaxTypeComboBox = new VarCom10.TVComboBox();
            this.NominalAccountSplitPanel1 = new Nomledger.TVNominalLedgerSplitPanel();
            this.Translator = new VarCom10.TVTranslator();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Caption = null;
            this.Panel1.Controls.Add(this.VTransactionSumPanel1);
            this.Panel1.Controls.Add(this.Panel2);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(819, 161);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            // 
            // VTransactionSumPanel1
            // 
            this.VTransactionSumPanel1.ChildWidth = 100;
            this.VTransactionSumPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.VTransactionSumPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VTransactionSumPanel1.Location = new System.Drawing.Point(609, 0);
            this.VTransactionSumPanel1.Name = "VTransactionSumPanel1";
            this.VTransactionSumPanel1.Size = new System.Drawing.Size(210, 161);
            this.VTransactionSumPanel1.TabIndex = 1;
            // 
            // Panel2
            // 
            this.Panel2.Caption = null;
            this.Panel2.Controls.Add(this.CodeLabel);
            this.Panel2.Controls.Add(this.DescriptionLabel);
            this.Panel2.Controls.Add(this.ChangeableLabel);
            this.Panel2.Controls.Add(this.AmountPercentageCodeLabel);
            this.Panel2.Controls.Add(this.DocumentTypeLabel);
            this.Panel2.Controls.Add(this.TaxTypeLabel);
            this.Panel2.Controls.Add(this.CodeEdit);
            this.Panel2.Controls.Add(this.DescriptionEdit);
            this.Panel2.Controls.Add(this.ChangeableCheckBox);
            this.Panel2.Controls.Add(this.AmountPercentageComboBox);
            this.Panel2.Controls.Add(this.DocumentTypeComboBox);
            this.Panel2.Controls.Add(this.TaxTypeComboBox);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(819, 161);
            this.Panel2.TabIndex = 0;
            this.Panel2.Text = null;
            // 
            // CodeLabel
            // 
            this.CodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CodeLabel.AutoTruncate = true;
            this.CodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.CodeLabel.CheckBox = null;
            this.CodeLabel.FocusControl = null;
            this.CodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CodeLabel.Location = new System.Drawing.Point(109, 14);
            this.CodeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(32, 13);
            this.CodeLabel.TabIndex = 1;
            this.CodeLabel.Tag = "8100";
            this.CodeLabel.Text = "Code";
            this.CodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DescriptionLabel.AutoTruncate = true;
            this.DescriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.DescriptionLabel.CheckBox = null;
            this.DescriptionLabel.FocusControl = null;
            this.DescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.DescriptionLabel.Location = new System.Drawing.Point(81, 37);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.DescriptionLabel.TabIndex = 2;
            this.DescriptionLabel.Tag = "8101";
            this.DescriptionLabel.Text = "Description";
            this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ChangeableLabel
            // 
            this.ChangeableLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ChangeableLabel.AutoTruncate = true;
            this.ChangeableLabel.BackColor = System.Drawing.Color.Transparent;
            this.ChangeableLabel.CheckBox = this.ChangeableCheckBox;
            this.ChangeableLabel.FocusControl = null;
            this.ChangeableLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ChangeableLabel.Location = new System.Drawing.Point(77, 129);
            this.ChangeableLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ChangeableLabel.Name = "ChangeableLabel";
            this.ChangeableLabel.Size = new System.Drawing.Size(64, 13);
            this.ChangeableLabel.TabIndex = 3;
            this.ChangeableLabel.Tag = "8102";
            this.ChangeableLabel.Text = "Changeable";
            this.ChangeableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AmountPercentageCodeLabel
            // 
            this.AmountPercentageCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AmountPercentageCodeLabel.AutoTruncate = true;
            this.AmountPercentageCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.AmountPercentageCodeLabel.CheckBox = null;
            this.AmountPercentageCodeLabel.FocusControl = null;
            this.AmountPercentageCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.AmountPercentageCodeLabel.Location = new System.Drawing.Point(38, 106);
            this.AmountPercentageCodeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AmountPercentageCodeLabel.Name = "AmountPercentageCodeLabel";
            this.AmountPercentageCodeLabel.Size = new System.Drawing.Size(103, 13);
            this.AmountPercentageCodeLabel.TabIndex = 4;
            this.AmountPercentageCodeLabel.Tag = "8103";
            this.AmountPercentageCodeLabel.Text = "Amount/Percentage";
            this.AmountPercentageCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DocumentTypeLabel
            // 
            this.DocumentTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DocumentTypeLabel.AutoTruncate = true;
            this.DocumentTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.DocumentTypeLabel.CheckBox = null;
            this.DocumentTypeLabel.FocusControl = null;
            this.DocumentTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.DocumentTypeLabel.Location = new System.Drawing.Point(59, 60);
            this.DocumentTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DocumentTypeLabel.Name = "DocumentTypeLabel";
            this.DocumentTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.DocumentTypeLabel.TabIndex = 5;
            this.DocumentTypeLabel.Text = "Document Type";
            this.DocumentTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TaxTypeLabel
            // 
            this.TaxTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TaxTypeLabel.AutoTruncate = true;
            this.TaxTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.TaxTypeLabel.CheckBox = null;
            this.TaxTypeLabel.FocusControl = null;
            this.TaxTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TaxTypeLabel.Location = new System.Drawing.Point(89, 83);
            this.TaxTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TaxTypeLabel.Name = "TaxTypeLabel";
            this.TaxTypeLabel.Size = new System.Drawing.Size(52, 13);
            this.TaxTypeLabel.TabIndex = 6;
            this.TaxTypeLabel.Text = "Tax Type";
            this.TaxTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CodeEdit
            // 
            this.CodeEdit.Location = new System.Drawing.Point(149, 10);
            this.CodeEdit.MaxLength = 20;
            this.CodeEdit.Name = "CodeEdit";
            this.CodeEdit.Required = true;
            this.CodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CodeEdit.Size = new System.Drawing.Size(121, 21);
            this.CodeEdit.TabIndex = 0;
            this.CodeEdit.Tag = "164";
            this.CodeEdit.TextChanged += new System.EventHandler(this.EditChange);
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(149, 33);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Required = false;
            this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DescriptionEdit.Size = new System.Drawing.Size(242, 21);
            this.DescriptionEdit.TabIndex = 1;
            this.DescriptionEdit.Tag = "8101";
            this.DescriptionEdit.TextChanged += new System.EventHandler(this.EditChange);
            // 
            // ChangeableCheckBox
            // 
            this.ChangeableCheckBox.Location = new System.Drawing.Point(149, 127);
            this.ChangeableCheckBox.Name = "ChangeableCheckBox";
            this.ChangeableCheckBox.Size = new System.Drawing.Size(28, 17);
            this.ChangeableCheckBox.TabIndex = 5;
            this.ChangeableCheckBox.Tag = "8102";
            this.ChangeableCheckBox.VLabel = this.ChangeableLabel;
            this.ChangeableCheckBox.Click += new System.EventHandler(this.EditChange);
            // 
            // AmountPercentageComboBox
            // 
            this.AmountPercentageComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.AmountPercentageComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AmountPercentageComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.AmountPercentageComboBox.Delimiter = '|';
            this.AmountPercentageComboBox.DropDownColumns = 1;
            this.AmountPercentageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AmountPercentageComboBox.ItemHeight = 13;
            this.AmountPercentageComboBox.ItemIndex = -1;
            this.AmountPercentageComboBox.LicenseCode = null;
            this.AmountPercentageComboBox.Location = new System.Drawing.Point(149, 102);
            this.AmountPercentageComboBox.Name = "AmountPercentageComboBox";
            this.AmountPercentageComboBox.Required = false;
            this.AmountPercentageComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AmountPercentageComboBox.Size = new System.Drawing.Size(121, 21);
            this.AmountPercentageComboBox.TabIndex = 4;
            this.AmountPercentageComboBox.Tag = "8103";
            this.AmountPercentageComboBox.VItems = null;
            this.AmountPercentageComboBox.SelectionChangeCommitted += new System.EventHandler(this.AmountPercentageComboBoxChange);
            // 
            // DocumentTypeComboBox
            // 
            this.DocumentTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.DocumentTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DocumentTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DocumentTypeComboBox.Delimiter = '|';
            this.DocumentTypeComboBox.DropDownColumns = 1;
            this.DocumentTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DocumentTypeComboBox.ItemHeight = 13;
            this.DocumentTypeComboBox.ItemIndex = -1;
            this.DocumentTypeComboBox.LicenseCode = null;
            this.DocumentTypeComboBox.Location = new System.Drawing.Point(149, 56);
            this.DocumentTypeComboBox.Name = "DocumentTypeComboBox";
            this.DocumentTypeComboBox.Required = false;
            this.DocumentTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DocumentTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.DocumentTypeComboBox.TabIndex = 2;
            this.DocumentTypeComboBox.VItems = null;
            this.DocumentTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.DocumentTypeComboBoxChange);
            // 
            // TaxTypeComboBox
            // 
            this.TaxTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.TaxTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TaxTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.TaxTypeComboBox.Delimiter = '|';
            this.TaxTypeComboBox.DropDownColumns = 1;
            this.TaxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TaxTypeComboBox.ItemHeight = 13;
            this.TaxTypeComboBox.ItemIndex = -1;
            this.TaxTypeComboBox.LicenseCode = null;
            this.TaxTypeComboBox.Location = new System.Drawing.Point(149, 79);
            this.TaxTypeComboBox.Name = "TaxTypeComboBox";
            this.TaxTypeComboBox.Required = false;
            this.TaxTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.TaxTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.TaxTypeComboBox.TabIndex = 3;
            this.TaxTypeComboBox.VItems = null;
            this.TaxTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.EditChange);
            this.TaxTypeComboBox.Leave += new System.EventHandler(this.TaxTypeComboBoxExit);
            // 
            // NominalAccountSplitPanel1
            // 
            this.NominalAccountSplitPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NominalAccountSplitPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.NominalAccountSplitPanel1.Location = new System.Drawing.Point(0, 161);
            this.NominalAccountSplitPanel1.Name = "NominalAccountSplitPanel1";
            this.NominalAccountSplitPanel1.Size = new System.Drawing.Size(819, 370);
            this.NominalAccountSplitPanel1.TabIndex = 1;
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(420, 4);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "transactionpreset";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 2;
            // 
            // TVNominalTransactionPresetDetailFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NominalAccountSplitPanel1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Translator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TVNominalTransactionPresetDetailFrame";
            this.Size = new System.Drawing.Size(819, 531);
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void TaxTypeComboBoxExit(object Sender, System.EventArgs e)
        {
            if (mState != null)
                mState.TaxTypeComboBoxExit();
        }

        private void DocumentTypeComboBoxChange(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.DocumentTypeComboBoxChange();
                mState.EnableSave();
            }
        }

        private void AmountPercentageComboBoxChange(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.AmountPercentageComboBoxChange();
                mState.EnableSave();
            }
        }

        private void EditChange(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.EnableSave();
            }
        }
    }
}
