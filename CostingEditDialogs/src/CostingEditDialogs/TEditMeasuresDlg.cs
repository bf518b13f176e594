/*
 * A dialog for choosing a measure, costing year, costing area, plan variant and valuation style
 * for a budget row. The constructor fills the area and valuation combos from fixed lists and
 * translates the form. SetCompany then builds the year, plan-variant and measure lists for one
 * company, and SetDatas preselects entries from an existing BudgetRow. Each getter maps a combo's
 * SelectedIndex to the object or enum at that position in the matching list. Changing the year
 * rebuilds the plan-variant list, and the selected area decides whether the plan-variant controls
 * are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using ForwardSoftware.Windows.Forms;
using CostingStringLists;


namespace CostingEditDialogs
{
    /// <summary>
    /// The OK and Cancel buttons only set DialogResult; the chosen values are read back through the
    /// Get methods.
    /// </summary>
    public class TEditMeasuresDlg : TVForm {
        public VarCom10.TVPanel Panel1;
        public VarCom10.TVComboBox VComboBoxAreas;
        public VarCom10.TVComboBox ComboBoxPlanVariants;
        public VarCom10.TVComboBox ComboBoxYears;
        public VarCom10.TVComboBox MeasuresComboBox;
        public VarCom10.TVComboBox MeasuresValuesComboBox;
        public VarCom10.TVLabel CostingYearLabel;
        public VarCom10.TVLabel PlanVariantLabel;
        public VarCom10.TVLabel AreaLabel;
        public VarCom10.TVLabel MeasuresLabel;
        public VarCom10.TVLabel MeasuresValueLabel;
        public VarCom10.TVLabel tvLabel3;
        public VarCom10.TVPanel Panel2;
        /// <summary>
        /// Declared new, so this field hides Form.CancelButton; InitializeComponent assigns
        /// AcceptButton but never the base CancelButton property.
        /// </summary>
        public new System.Windows.Forms.Button CancelButton;
        public System.Windows.Forms.Button OkButton;
        public VarCom10.TVTranslator ButtonTranslator;
        public VarCom10.TVTranslator VTranslator1;

        private System.ComponentModel.IContainer components;

        private SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        /// <summary>
        /// Each list below backs one combo, and a combo's SelectedIndex is used directly as a
        /// position in its list, so the combo items and the list must keep the same order.
        /// </summary>
        private AreaTypeStringList mAreas = null;
        private CostingYearStringList mYears;
        private PlanVariantStringList mPlanVariants;
        private MeasuresStringList mMeasures;
        private BudgetQuantityValuationStyleEnumList mMeasuresValues;
        /// <summary>
        /// Null until SetCompany; the year handler uses it to know whether the company-dependent
        /// lists can be built yet.
        /// </summary>
        private CompanyShort mCompany = null;

        public TEditMeasuresDlg() : base()
        {

            // Stays false until the constructor finishes or returns early, so the finally block
            // can tell a thrown exception from a normal exit.
            bool DisposeControl = false;

            try {

                InitializeComponent();

                // In the designer the runtime lists are never built, so SetCompany, SetDatas and
                // the getters would hit null fields there.
                if (DesignMode) {
                    DisposeControl = true;
                    return;
                }

                if (NetHelpers.Designing()) {
                    DisposeControl = true;
                    return;
                }

                // The combo items are the list's own Strings in list order, which lets GetEnum and
                // GetIndex translate between a combo position and an area value.
                mAreas = new AreaTypeStringList();
                this.VComboBoxAreas.Items.Clear();
                this.VComboBoxAreas.Items.AddRange(mAreas.Strings.ToArray());
                // Index 0 assumes the area list is never empty; ShowPlanVariant treats index 1 as
                // the plan-variant area.
                this.VComboBoxAreas.SelectedIndex = 0;
                this.VTranslator1.Register(mAreas, "AreasDLG");

                mMeasuresValues = new BudgetQuantityValuationStyleEnumList();
                this.MeasuresValuesComboBox.Items.Clear();
                this.MeasuresValuesComboBox.Items.AddRange(mMeasuresValues.Strings.ToArray());
                // Starts on the first valuation style, so GetSelectedQuantityValuation has a value
                // even if SetDatas is never called.
                this.MeasuresValuesComboBox.SelectedIndex = 0;
                this.VTranslator1.Register(mMeasuresValues, "MeasuresValues");

                // Runs after both Register calls so the area and valuation lists are included in
                // the translation pass.
                VarCom10.GuiHelper.TranslateComponent(this);
                DisposeControl = true;
            }
            finally {
                // DisposeControl becomes true on every path that leaves the try normally, so the
                // form is disposed here only when the constructor throws partway through.
                if (!DisposeControl) {
                    base.Dispose(true);
                }
            }
 
        }


        private void TEditMeasuresDlg_Load(object sender, EventArgs e)
        {
            // Takes the icon of the first open form, so this dialog must not be the first form the
            // application opens.
            Icon = Application.OpenForms[0].Icon;
        }

        /// <summary>
        /// Must be called before SetDatas, FindQuantityCode or any getter other than
        /// GetSelectedArea and GetSelectedQuantityValuation; until then the year, plan variant and
        /// measure lists are null.
        /// </summary>
        public void SetCompany(CompanyShort company) {
            mCompany = company;

            // Index 0 requires the company to have at least one costing year.
            mYears = new CostingYearStringList(company);
            ComboBoxYears.VItems = mYears;
            ComboBoxYears.SelectedIndex = 0;
            
            // The plan variants are those of the year selected in ComboBoxYears.
            BasicCostingWrapper.CostingYear cy = GetSelectedYear();
            mPlanVariants = new PlanVariantStringList(mCompany, cy);
            ComboBoxPlanVariants.VItems = mPlanVariants;
            // Index 0 requires the selected year to have at least one plan variant; the year
            // handler checks Count instead and falls back to -1.
            ComboBoxPlanVariants.SelectedIndex = 0;

            // Adding Measures
            MeasuresStringList measures = new MeasuresStringList(company.ObjectID, false);
            mMeasures = measures;
            MeasuresComboBox.VItems = measures;            
            MeasuresComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Each lookup is skipped when its oid is null or empty, so that combo keeps the first
        /// entry chosen in SetCompany.
        /// </summary>
        public void SetDatas(BasicCostingWrapper.BudgetRow row) {
            // GetIndex turns the row's area value back into its combo position.
            VComboBoxAreas.SelectedIndex = mAreas.GetIndex(row.CostingArea);
            
            if (!string.IsNullOrEmpty(row.OidCostingYear)) {
                // Each oid is resolved to its object first, then to that object's position. The
                // year is set before the plan variant because the year handler replaces
                // mPlanVariants, so the plan-variant lookup has to search the new year's list.
                ComboBoxYears.SelectedIndex = mYears.GetIndex(mYears.GetObjectByOid(row.OidCostingYear));
            }
            
            if (!string.IsNullOrEmpty(row.OidPlanVariant)) {
                ComboBoxPlanVariants.SelectedIndex = mPlanVariants.GetIndex(mPlanVariants.GetObjectByOid(row.OidPlanVariant));
            }

            if (!string.IsNullOrEmpty(row.OidCostingQuantity)) {
                MeasuresComboBox.SelectedIndex = mMeasures.GetIndex(mMeasures.GetObjectByOid(row.OidCostingQuantity));
            }

            // Unlike the oid fields, the valuation style is set unconditionally.
            MeasuresValuesComboBox.SelectedIndex = mMeasuresValues.GetIndex(row.QuantityValuationStyle);
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so visibility
            // has to be refreshed here.
            ShowPlanVariant();
        }
        /// <summary>
        /// Selects the first measure whose display text contains qcode as a substring, so a short
        /// code can match a longer one, and returns false with the selection left unchanged when
        /// nothing matches.
        /// </summary>
        public bool FindQuantityCode(string qcode) {
            // i counts entries in Strings, which are the combo items in the same order, so it is
            // also the combo index. Example: qcode "KM" against ["AKM", "KM2"] selects index 0.
            // Contains is case-sensitive, an empty qcode matches the first entry, and a null qcode
            // throws.
            int i = 0;
            foreach (string measureText in mMeasures.Strings) {
                if (measureText.Contains(qcode)) {
                    MeasuresComboBox.SelectedIndex = i;
                    return true;
                }
                i++;
            }
            return false;
        }


        public void ShowPlanVariant() {
            // Index 1 of the area list is taken to be the plan-variant area; reordering
            // AreaTypeStringList would change which area shows the plan-variant controls.
            bool UsingPlanVariants = VComboBoxAreas.SelectedIndex == 1;
            PlanVariantLabel.Visible = UsingPlanVariants;
            ComboBoxPlanVariants.Visible = UsingPlanVariants;
        }
        public BasicCostingWrapper.CostingAreaTypeEnum GetSelectedArea() {
            // GetEnum is the reverse of the GetIndex call in SetDatas.
            return mAreas.GetEnum(VComboBoxAreas.SelectedIndex);
        }
        public BasicCostingWrapper.CostingYear GetSelectedYear() {
            int index = ComboBoxYears.SelectedIndex;
            // The local copy is what goes by ref, so whatever GetObject does to it leaves the
            // combo's selection untouched.
            return mYears.GetObject(ref index);
        }
        public BasicCostingWrapper.PlanVariant GetSelectedPlanVariant() {
            int index = ComboBoxPlanVariants.SelectedIndex;
            return mPlanVariants.GetObject(ref index);
        }
        /// <summary>
        /// Returns an empty string unless the plan-variant area is selected and at least one plan
        /// variant exists.
        /// </summary>
        public string GetSelectedPlanVariantOid() {
            if (VComboBoxAreas.SelectedIndex == 1 &&
                ComboBoxPlanVariants.Items.Count > 0) {
                    int index = ComboBoxPlanVariants.SelectedIndex;
                    return mPlanVariants.GetObject(ref index).ObjectID;
            }
            return "";
        }
        public BasicCostingWrapper.CostingQuantityShort GetSelectedCostingQuantity() {
            int index = MeasuresComboBox.SelectedIndex;
            return mMeasures.GetObject(ref index);
        }
        public BasicCostingWrapper.CostingBudgetQuantityValuationStyleEnum GetSelectedQuantityValuation() {
            return mMeasuresValues.GetEnum(MeasuresValuesComboBox.SelectedIndex);
        }
        /// <summary>
        /// Fires only on user selection, not on programmatic SelectedIndex changes.
        /// </summary>
        /// <summary>
        /// The plan variants follow the chosen year (before SetCompany there is nothing to list).
        /// </summary>
        private void ComboBoxYears_SelectedIndexChanged(Object sender, EventArgs e) {
            // PlanVariantStringList needs the company, which is null before SetCompany.
            if (mCompany == null)
                return;
            mPlanVariants = new PlanVariantStringList(mCompany, GetSelectedYear());
            ComboBoxPlanVariants.VItems = mPlanVariants;
            // When the year has no plan variants, -1 clears the selection;
            // GetSelectedPlanVariantOid then returns an empty string through its Count check.
            ComboBoxPlanVariants.SelectedIndex = mPlanVariants.Count > 0 ? 0 : -1;
        }
        /// <summary>
        /// SelectionChangeCommitted is raised only by user selection, which is why SetDatas calls
        /// ShowPlanVariant itself.
        /// </summary>
        private void VComboBoxAreas_SelectionChangeCommitted(Object sender, EventArgs e) {
            ShowPlanVariant();
        }
        /// <summary>
        /// When called with disposing true, it releases the components container and the area list.
        /// base.Dispose runs in a finally block so the form is torn down even if releasing those
        /// resources throws. On the finalizer path only the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {

                try {
                    DisposeResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }

        }

        private void DisposeResources()
        {
            // components is the container that InitializeComponent creates and passes to the
            // shared image list and NewImageList.
            System.ComponentModel.IContainer container = components;
            if (container != null) {
                container.Dispose();
            }
            // Only the area list is disposed here; the other lists are not released by this form.
            AreaTypeStringList areas = mAreas;
            if (areas != null) {
                ((IDisposable)areas).Dispose();
            }
        }

        /// <summary>
        /// Builds the layout. Panel1 fills the form above Panel2, which is docked at the bottom and
        /// holds OK and Cancel. Each combo is a DropDownList, so only list entries can be chosen.
        /// The two buttons close the dialog with DialogResult OK or Cancel, and AcceptButton lets
        /// Enter confirm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEditMeasuresDlg));
            this.Panel1 = new VarCom10.TVPanel();
            this.MeasuresValueLabel = new VarCom10.TVLabel();
            this.MeasuresValuesComboBox = new VarCom10.TVComboBox();
            this.MeasuresLabel = new VarCom10.TVLabel();
            this.MeasuresComboBox = new VarCom10.TVComboBox();
            this.tvLabel3 = new VarCom10.TVLabel();
            this.PlanVariantLabel = new VarCom10.TVLabel();
            this.ComboBoxPlanVariants = new VarCom10.TVComboBox();
            this.CostingYearLabel = new VarCom10.TVLabel();
            this.ComboBoxYears = new VarCom10.TVComboBox();
            this.AreaLabel = new VarCom10.TVLabel();
            this.VComboBoxAreas = new VarCom10.TVComboBox();
            this.Panel2 = new VarCom10.TVPanel();
            this.ButtonTranslator = new VarCom10.TVTranslator();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.VTranslator1 = new VarCom10.TVTranslator();
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = ((SharedImageLists)this.sharedImageList11).NewImageList(this.components, ((SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ButtonTranslator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.VTranslator1).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.MeasuresValueLabel);
            this.Panel1.Controls.Add(this.MeasuresValuesComboBox);
            this.Panel1.Controls.Add(this.MeasuresLabel);
            this.Panel1.Controls.Add(this.MeasuresComboBox);
            this.Panel1.Controls.Add(this.tvLabel3);
            this.Panel1.Controls.Add(this.PlanVariantLabel);
            this.Panel1.Controls.Add(this.ComboBoxPlanVariants);
            this.Panel1.Controls.Add(this.CostingYearLabel);
            this.Panel1.Controls.Add(this.ComboBoxYears);
            this.Panel1.Controls.Add(this.AreaLabel);
            this.Panel1.Controls.Add(this.VComboBoxAreas);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(267, 300);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            //
            // MeasuresValueLabel
            //
            this.MeasuresValueLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MeasuresValueLabel.AutoTruncate = true;
            this.MeasuresValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.MeasuresValueLabel.CheckBox = null;
            this.MeasuresValueLabel.FocusControl = null;
            this.MeasuresValueLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeasuresValueLabel.Location = new System.Drawing.Point(24, 246);
            this.MeasuresValueLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MeasuresValueLabel.Name = "MeasuresValueLabel";
            this.MeasuresValueLabel.Size = new System.Drawing.Size(82, 13);
            this.MeasuresValueLabel.TabIndex = 10;
            this.MeasuresValueLabel.Text = "Measures Value";
            // 
            // MeasuresValuesComboBox
            // 
            this.MeasuresValuesComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.MeasuresValuesComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.MeasuresValuesComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.MeasuresValuesComboBox.Delimiter = '|';
            this.MeasuresValuesComboBox.DropDownColumns = 1;
            this.MeasuresValuesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MeasuresValuesComboBox.ItemHeight = 13;
            this.MeasuresValuesComboBox.ItemIndex = -1;
            this.MeasuresValuesComboBox.LicenseCode = null;
            this.MeasuresValuesComboBox.Location = new System.Drawing.Point(29, 262);
            this.MeasuresValuesComboBox.Name = "MeasuresValuesComboBox";
            this.MeasuresValuesComboBox.Required = false;
            this.MeasuresValuesComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.MeasuresValuesComboBox.Size = new System.Drawing.Size(186, 21);
            this.MeasuresValuesComboBox.TabIndex = 4;
            this.MeasuresValuesComboBox.VItems = null;
            // 
            // MeasuresLabel
            // 
            this.MeasuresLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MeasuresLabel.AutoTruncate = true;
            this.MeasuresLabel.BackColor = System.Drawing.Color.Transparent;
            this.MeasuresLabel.CheckBox = null;
            this.MeasuresLabel.FocusControl = null;
            this.MeasuresLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeasuresLabel.Location = new System.Drawing.Point(24, 37);
            this.MeasuresLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MeasuresLabel.Name = "MeasuresLabel";
            this.MeasuresLabel.Size = new System.Drawing.Size(53, 13);
            this.MeasuresLabel.TabIndex = 8;
            this.MeasuresLabel.Text = "Measures";
            // 
            // MeasuresComboBox
            // 
            this.MeasuresComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.MeasuresComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.MeasuresComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.MeasuresComboBox.Delimiter = '|';
            this.MeasuresComboBox.DropDownColumns = 1;
            this.MeasuresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MeasuresComboBox.ItemHeight = 13;
            this.MeasuresComboBox.ItemIndex = -1;
            this.MeasuresComboBox.LicenseCode = null;
            this.MeasuresComboBox.Location = new System.Drawing.Point(29, 53);
            this.MeasuresComboBox.Name = "MeasuresComboBox";
            this.MeasuresComboBox.Required = false;
            this.MeasuresComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.MeasuresComboBox.Size = new System.Drawing.Size(186, 21);
            this.MeasuresComboBox.TabIndex = 0;
            this.MeasuresComboBox.VItems = null;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = true;
            this.tvLabel3.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel3.Location = new System.Drawing.Point(24, 13);
            this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new System.Drawing.Size(130, 13);
            this.tvLabel3.TabIndex = 6;
            this.tvLabel3.Text = "Select Measures Data";
            // 
            // PlanVariantLabel
            // 
            this.PlanVariantLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PlanVariantLabel.AutoTruncate = true;
            this.PlanVariantLabel.BackColor = System.Drawing.Color.Transparent;
            this.PlanVariantLabel.CheckBox = null;
            this.PlanVariantLabel.FocusControl = null;
            this.PlanVariantLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlanVariantLabel.Location = new System.Drawing.Point(24, 190);
            this.PlanVariantLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PlanVariantLabel.Name = "PlanVariantLabel";
            this.PlanVariantLabel.Size = new System.Drawing.Size(64, 13);
            this.PlanVariantLabel.TabIndex = 5;
            this.PlanVariantLabel.Text = "Plan Variant";
            // 
            // ComboBoxPlanVariants
            // 
            this.ComboBoxPlanVariants.AdditionalColor = System.Drawing.SystemColors.Info;
            this.ComboBoxPlanVariants.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ComboBoxPlanVariants.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.ComboBoxPlanVariants.Delimiter = '|';
            this.ComboBoxPlanVariants.DropDownColumns = 1;
            this.ComboBoxPlanVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPlanVariants.ItemHeight = 13;
            this.ComboBoxPlanVariants.ItemIndex = -1;
            this.ComboBoxPlanVariants.LicenseCode = null;
            this.ComboBoxPlanVariants.Location = new System.Drawing.Point(29, 206);
            this.ComboBoxPlanVariants.Name = "ComboBoxPlanVariants";
            this.ComboBoxPlanVariants.Required = false;
            this.ComboBoxPlanVariants.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ComboBoxPlanVariants.Size = new System.Drawing.Size(186, 21);
            this.ComboBoxPlanVariants.TabIndex = 3;
            this.ComboBoxPlanVariants.VItems = null;
            // 
            // CostingYearLabel
            // 
            this.CostingYearLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CostingYearLabel.AutoTruncate = true;
            this.CostingYearLabel.BackColor = System.Drawing.Color.Transparent;
            this.CostingYearLabel.CheckBox = null;
            this.CostingYearLabel.FocusControl = null;
            this.CostingYearLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CostingYearLabel.Location = new System.Drawing.Point(24, 84);
            this.CostingYearLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CostingYearLabel.Name = "CostingYearLabel";
            this.CostingYearLabel.Size = new System.Drawing.Size(68, 13);
            this.CostingYearLabel.TabIndex = 3;
            this.CostingYearLabel.Text = "Costing Year";
            // 
            // ComboBoxYears
            // 
            this.ComboBoxYears.AdditionalColor = System.Drawing.SystemColors.Info;
            this.ComboBoxYears.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ComboBoxYears.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.ComboBoxYears.Delimiter = '|';
            this.ComboBoxYears.DropDownColumns = 1;
            this.ComboBoxYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxYears.ItemHeight = 13;
            this.ComboBoxYears.ItemIndex = -1;
            this.ComboBoxYears.LicenseCode = null;
            this.ComboBoxYears.Location = new System.Drawing.Point(29, 100);
            this.ComboBoxYears.Name = "ComboBoxYears";
            this.ComboBoxYears.Required = false;
            this.ComboBoxYears.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ComboBoxYears.Size = new System.Drawing.Size(186, 21);
            this.ComboBoxYears.TabIndex = 1;
            this.ComboBoxYears.VItems = null;
            this.ComboBoxYears.SelectedIndexChanged += new System.EventHandler(this.ComboBoxYears_SelectedIndexChanged);
            // 
            // AreaLabel
            // 
            this.AreaLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AreaLabel.AutoTruncate = true;
            this.AreaLabel.BackColor = System.Drawing.Color.Transparent;
            this.AreaLabel.CheckBox = null;
            this.AreaLabel.FocusControl = null;
            this.AreaLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AreaLabel.Location = new System.Drawing.Point(24, 137);
            this.AreaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AreaLabel.Name = "AreaLabel";
            this.AreaLabel.Size = new System.Drawing.Size(69, 13);
            this.AreaLabel.TabIndex = 1;
            this.AreaLabel.Text = "Costing Area";
            // 
            // VComboBoxAreas
            // 
            this.VComboBoxAreas.AdditionalColor = System.Drawing.SystemColors.Info;
            this.VComboBoxAreas.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.VComboBoxAreas.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.VComboBoxAreas.Delimiter = '|';
            this.VComboBoxAreas.DropDownColumns = 1;
            this.VComboBoxAreas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VComboBoxAreas.ItemHeight = 13;
            this.VComboBoxAreas.ItemIndex = -1;
            this.VComboBoxAreas.LicenseCode = null;
            this.VComboBoxAreas.Location = new System.Drawing.Point(29, 153);
            this.VComboBoxAreas.Name = "VComboBoxAreas";
            this.VComboBoxAreas.Required = false;
            this.VComboBoxAreas.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VComboBoxAreas.Size = new System.Drawing.Size(186, 21);
            this.VComboBoxAreas.TabIndex = 2;
            this.VComboBoxAreas.VItems = null;
            this.VComboBoxAreas.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxAreas_SelectionChangeCommitted);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.ButtonTranslator);
            this.Panel2.Controls.Add(this.CancelButton);
            this.Panel2.Controls.Add(this.OkButton);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 300);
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
            this.ButtonTranslator.Module = "base";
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
            this.VTranslator1.Module = "TEditMeasuresDlg";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 3;
            // 
            // TEditMeasuresDlg
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(267, 341);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ID = "EditMeasuresDlg";
            this.Location = new System.Drawing.Point(407, 359);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TEditMeasuresDlg";
            this.ShowInTaskbar = false;
            this.Text = "Select Measures Data";
            this.Load += new System.EventHandler(this.TEditMeasuresDlg_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
