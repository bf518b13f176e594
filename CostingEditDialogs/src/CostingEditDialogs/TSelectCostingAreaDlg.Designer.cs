using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using ForwardSoftware.Windows.Forms;

namespace CostingEditDialogs
{
	/// <summary>
	/// Summary description for TSelectCostingAreaDlg.
	/// </summary>
	public class TSelectCostingAreaDlg : VarCom10.TVForm
    {
        public VarCom10.TVPanel Panel1;
        public VarCom10.TVLabel VLabel1;
        public VarCom10.TVComboBox VComboBoxAreas;
        public VarCom10.TVComboBox ComboBoxPlanVariants;
        public VarCom10.TVComboBox ComboBoxYears;
        public VarCom10.TVLabel tvLabel1;
        public VarCom10.TVLabel tvLabel2;
        public VarCom10.TVLabel tvLabel3;
        public VarCom10.TVPanel Panel2;
        public System.Windows.Forms.Button CancelButton;
        public System.Windows.Forms.Button OkButton;
        public VarCom10.TVTranslator ButtonTranslator;
        public VarCom10.TVTranslator VTranslator1;
        private System.ComponentModel.IContainer components;
        private SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;

        private CostingStringLists.AreaTypeStringList mAreas;
        private CostingStringLists.CostingYearStringList mYears;
        private CostingStringLists.PlanVariantStringList mPlanVariants;
        private BaseWrapper.CompanyShort mCompany;

        public TSelectCostingAreaDlg()
		{
            // set member vars to 0
            mAreas = null;

            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                if (DesignMode) return;
                if (VarCom10.NetHelpers.Designing()) return;

                // AreaOptions ComboBox
                mAreas = new CostingStringLists.AreaTypeStringList();
                VComboBoxAreas.Items.Clear();
                VComboBoxAreas.Items.AddRange(mAreas.Strings.ToArray());
                VComboBoxAreas.SelectedIndex = 0; // is set to "Plan1" later!
                 
                VTranslator1.Register(mAreas, "AreasDLG");
                // translate form
                GuiHelper.TranslateComponent(this);
    
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeMembers()
		{
			if(components != null)
			{
				components.Dispose();
			}

            if (mAreas != null) mAreas.Dispose();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeMembers();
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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            VarCom10.SharedImageList1 sharedImageList1 = new VarCom10.SharedImageList1(this.components);
            this.sharedImageList11 = sharedImageList1;
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((SharedImageList1)sharedImageList1.GetSharedImageLists()).BaseImageListSmall);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSelectCostingAreaDlg));
            this.Panel1 = new VarCom10.TVPanel();
            this.tvLabel3 = new VarCom10.TVLabel();
            this.tvLabel2 = new VarCom10.TVLabel();
            this.ComboBoxPlanVariants = new VarCom10.TVComboBox();
            this.tvLabel1 = new VarCom10.TVLabel();
            this.ComboBoxYears = new VarCom10.TVComboBox();
            this.VLabel1 = new VarCom10.TVLabel();
            this.VComboBoxAreas = new VarCom10.TVComboBox();
            this.Panel2 = new VarCom10.TVPanel();
            this.ButtonTranslator = new VarCom10.TVTranslator();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.tvLabel3);
            this.Panel1.Controls.Add(this.tvLabel2);
            this.Panel1.Controls.Add(this.ComboBoxPlanVariants);
            this.Panel1.Controls.Add(this.tvLabel1);
            this.Panel1.Controls.Add(this.ComboBoxYears);
            this.Panel1.Controls.Add(this.VLabel1);
            this.Panel1.Controls.Add(this.VComboBoxAreas);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(267, 200);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = true;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.tvLabel3.Location = new System.Drawing.Point(29, 13);
            this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new System.Drawing.Size(210, 13);
            this.tvLabel3.TabIndex = 6;
            this.tvLabel3.Text = "Describe comparison Year";
            this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // tvLabel2
            // 
            this.tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel2.AutoTruncate = true;
            this.tvLabel2.CheckBox = null;
            this.tvLabel2.FocusControl = null;
            this.tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.tvLabel2.Location = new System.Drawing.Point(28, 147);
            this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel2.Name = "tvLabel2";
            this.tvLabel2.Size = new System.Drawing.Size(210, 13);
            this.tvLabel2.TabIndex = 5;
            this.tvLabel2.Text = "Plan Variant";
            this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // ComboBoxPlanVariants
            // 
            this.ComboBoxPlanVariants.AdditionalColor = System.Drawing.SystemColors.Info;
            this.ComboBoxPlanVariants.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ComboBoxPlanVariants.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComboBoxPlanVariants.Delimiter = '|';
            this.ComboBoxPlanVariants.DropDownColumns = 1;
            this.ComboBoxPlanVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPlanVariants.ItemHeight = 13;
            this.ComboBoxPlanVariants.ItemIndex = -1;
            this.ComboBoxPlanVariants.LicenseCode = null;
            this.ComboBoxPlanVariants.Location = new System.Drawing.Point(28, 163);
            this.ComboBoxPlanVariants.Name = "ComboBoxPlanVariants";
            this.ComboBoxPlanVariants.Required = false;
            this.ComboBoxPlanVariants.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ComboBoxPlanVariants.Size = new System.Drawing.Size(186, 21);
            this.ComboBoxPlanVariants.TabIndex = 4;
            this.ComboBoxPlanVariants.VItems = null;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = true;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.tvLabel1.Location = new System.Drawing.Point(28, 41);
            this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new System.Drawing.Size(210, 13);
            this.tvLabel1.TabIndex = 3;
            this.tvLabel1.Text = "Costing Year";
            this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // ComboBoxYears
            // 
            this.ComboBoxYears.AdditionalColor = System.Drawing.SystemColors.Info;
            this.ComboBoxYears.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ComboBoxYears.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComboBoxYears.Delimiter = '|';
            this.ComboBoxYears.DropDownColumns = 1;
            this.ComboBoxYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxYears.ItemHeight = 13;
            this.ComboBoxYears.ItemIndex = -1;
            this.ComboBoxYears.LicenseCode = null;
            this.ComboBoxYears.Location = new System.Drawing.Point(28, 57);
            this.ComboBoxYears.Name = "ComboBoxYears";
            this.ComboBoxYears.Required = false;
            this.ComboBoxYears.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ComboBoxYears.Size = new System.Drawing.Size(186, 21);
            this.ComboBoxYears.TabIndex = 2;
            this.ComboBoxYears.VItems = null;
            this.ComboBoxYears.SelectedIndexChanged += new System.EventHandler(this.ComboBoxYears_SelectedIndexChanged);
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(28, 94);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(210, 13);
            this.VLabel1.TabIndex = 1;
            this.VLabel1.Text = "Costing Area";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // VComboBoxAreas
            // 
            this.VComboBoxAreas.AdditionalColor = System.Drawing.SystemColors.Info;
            this.VComboBoxAreas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.VComboBoxAreas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.VComboBoxAreas.Delimiter = '|';
            this.VComboBoxAreas.DropDownColumns = 1;
            this.VComboBoxAreas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VComboBoxAreas.ItemHeight = 13;
            this.VComboBoxAreas.ItemIndex = -1;
            this.VComboBoxAreas.LicenseCode = null;
            this.VComboBoxAreas.Location = new System.Drawing.Point(28, 110);
            this.VComboBoxAreas.Name = "VComboBoxAreas";
            this.VComboBoxAreas.Required = false;
            this.VComboBoxAreas.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VComboBoxAreas.Size = new System.Drawing.Size(186, 21);
            this.VComboBoxAreas.TabIndex = 0;
            this.VComboBoxAreas.VItems = null;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.ButtonTranslator);
            this.Panel2.Controls.Add(this.CancelButton);
            this.Panel2.Controls.Add(this.OkButton);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 200);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(267, 41);
            this.Panel2.TabIndex = 1;
            this.Panel2.Text = null;
            // 
            // ButtonTranslator
            // 
            this.ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonTranslator.BackgroundImage")));
            this.ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ButtonTranslator.DifferentParent = "button";
            this.ButtonTranslator.Location = new System.Drawing.Point(12, 6);
            this.ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.Module = "CostingEditDlg";
            this.ButtonTranslator.Name = "ButtonTranslator";
            this.ButtonTranslator.ParentControl = this;
            this.ButtonTranslator.Size = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.TabIndex = 2;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(140, 10);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(55, 10);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(0, 0);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "OkCancelDialog";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 3;
            // 
            // TSelectCostingAreaDlg
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(267, 241);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ID = "SelectCostingAreaDlg";
            this.Location = new System.Drawing.Point(407, 359);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TSelectCostingAreaDlg";
            this.ShowInTaskbar = false;
            this.Text = "Kostenbereich auswählen";
            this.Load += new System.EventHandler(this.TSelectCostingAreaDlg_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private void TSelectCostingAreaDlg_Load(object sender, EventArgs e)
        {
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
        }

        public void SetCompany(BaseWrapper.CompanyShort company)
        {
            mCompany = company;

            // CostingYears ComboBox
            mYears = new CostingStringLists.CostingYearStringList(company);
            ComboBoxYears.VItems = mYears;
            ComboBoxYears.SelectedIndex = 1;

            // PlanVariant ComboBox
            BasicCostingWrapper.CostingYear lCurrentYear = GetSelectedYear();
            mPlanVariants = new CostingStringLists.PlanVariantStringList(mCompany, lCurrentYear);
            ComboBoxPlanVariants.VItems = mPlanVariants;
            ComboBoxPlanVariants.SelectedIndex = 1;
	    }

        /// <summary>
        /// The plan variants follow the chosen year (before SetCompany there is nothing to list).
        /// </summary>
        private void ComboBoxYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mCompany == null)
                return;
            mPlanVariants = new CostingStringLists.PlanVariantStringList(mCompany, GetSelectedYear());
            ComboBoxPlanVariants.VItems = mPlanVariants;
            ComboBoxPlanVariants.SelectedIndex = mPlanVariants.Count > 0 ? 0 : -1;
        }

        public BasicCostingWrapper.CostingAreaTypeEnum GetSelectedArea()
        {
            return mAreas.GetEnum(VComboBoxAreas.SelectedIndex);
        }

        public BasicCostingWrapper.CostingYear GetSelectedYear()
        {
            int lIndex = ComboBoxYears.SelectedIndex;

            return mYears.GetObject(ref lIndex);
        }

        public BasicCostingWrapper.PlanVariant GetSelectedPlanVariant()
        {
            int lIndex = ComboBoxPlanVariants.SelectedIndex;

            return mPlanVariants.GetObject(ref lIndex);
        }

    }
}
