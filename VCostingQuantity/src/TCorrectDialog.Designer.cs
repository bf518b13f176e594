namespace VCostingQuantity
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using VarCom10;
    using System.ComponentModel;

	public partial class TCorrectDialog
	{
    public VarCom10.TVCheckBox IsWithCancellationBox;
    public TVLabel IsObligatoryForCostTypeVLabel;
    public TVCheckBox IsCancellationOnlyBox;
    public VarCom10.TVLabel FilterVLabel;
    private TVEdit PasswordEdit;
    public TVLabel PaswordLabel;

    public VarCom10.TVPanel Panel1;
    public VarCom10.TVLabel VLabel1;
    public VarCom10.TVLabel VLabel2;
    public VarCom10.TVLabel VLabel3;
    public VarCom10.TVLabel vonVLabel;
    public VarCom10.TVLabel nachVLabel;
    public VarCom10.TVLabel PlanVariantVLabelQ;
    public VarCom10.TVComboBox VComboBoxAreas;
    public VarCom10.TVComboBox VComboBoxYearFrom;
    public VarCom10.TVComboBox VComboBoxYearTo;
    public VarCom10.TVComboBox AreaToVComboBox;
    public VarCom10.TVComboBox PlanVariantsToVComboBox;
    public VarCom10.TVComboBox 
      PlanVariantsFromVComboBox;
    public VarCom10.TVPanel Panel2;
    public System.Windows.Forms.Button CancelButtonQ;
    public System.Windows.Forms.Button OkButton;
    public VarCom10.TVTranslator ButtonTranslator;
    public VarCom10.TVLabel tvLabel1;
    public VarCom10.TVComboBox PeriodFromComboBox;
    public VarCom10.TVComboBox PeriodToComboBox;
    public VarCom10.TVTranslator VTranslator1;

	  #region Vom Designer generierter Code

    private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager tmpStaticResourceManager;

			tmpStaticResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TCorrectDialog));
			components = new System.ComponentModel.Container();
      sharedImageList11 = new VarCom10.SharedImageList1(this.components);
      this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(
        this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
			this.Panel1 = new VarCom10.TVPanel();
      this.PasswordEdit = new VarCom10.TVEdit();
      this.FilterVLabel = new VarCom10.TVLabel();
      this.IsCancellationOnlyBox = new VarCom10.TVCheckBox();
      this.IsObligatoryForCostTypeVLabel = new VarCom10.TVLabel();
      this.IsWithCancellationBox = new VarCom10.TVCheckBox();
      this.tvLabel1 = new VarCom10.TVLabel();
      this.PeriodToComboBox = new VarCom10.TVComboBox();
      this.PeriodFromComboBox = new VarCom10.TVComboBox();
			this.VLabel1 = new VarCom10.TVLabel();
			this.VLabel2 = new VarCom10.TVLabel();
			this.VLabel3 = new VarCom10.TVLabel();
			this.vonVLabel = new VarCom10.TVLabel();
			this.nachVLabel = new VarCom10.TVLabel();
			this.PlanVariantVLabelQ = new VarCom10.TVLabel();
			this.VComboBoxAreas = new VarCom10.TVComboBox();
			this.VComboBoxYearFrom = new VarCom10.TVComboBox();
			this.VComboBoxYearTo = new VarCom10.TVComboBox();
			this.AreaToVComboBox = new VarCom10.TVComboBox();
			this.PlanVariantsToVComboBox = new VarCom10.TVComboBox();
			this.PlanVariantsFromVComboBox = new VarCom10.TVComboBox();
			this.Panel2 = new VarCom10.TVPanel();
			this.ButtonTranslator = new VarCom10.TVTranslator();
			this.CancelButtonQ = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.PaswordLabel = new VarCom10.TVLabel();
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
      this.Panel1.Controls.Add(this.FilterVLabel);
      this.Panel1.Controls.Add(this.IsObligatoryForCostTypeVLabel);
      this.Panel1.Controls.Add(this.IsCancellationOnlyBox);
      this.Panel1.Controls.Add(this.IsWithCancellationBox);
      this.Panel1.Controls.Add(this.tvLabel1);
      this.Panel1.Controls.Add(this.PeriodToComboBox);
      this.Panel1.Controls.Add(this.PeriodFromComboBox);
      this.Panel1.Controls.Add(this.VLabel1);
			this.Panel1.Controls.Add(this.VLabel2);
			this.Panel1.Controls.Add(this.VLabel3);
			this.Panel1.Controls.Add(this.vonVLabel);
			this.Panel1.Controls.Add(this.nachVLabel);
			this.Panel1.Controls.Add(this.PlanVariantVLabelQ);
			this.Panel1.Controls.Add(this.VComboBoxAreas);
			this.Panel1.Controls.Add(this.VComboBoxYearFrom);
			this.Panel1.Controls.Add(this.VComboBoxYearTo);
			this.Panel1.Controls.Add(this.AreaToVComboBox);
			this.Panel1.Controls.Add(this.PlanVariantsToVComboBox);
			this.Panel1.Controls.Add(this.PlanVariantsFromVComboBox);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(500, 244);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			// 
			// PasswordEdit
			// 
			this.PasswordEdit.Location = new System.Drawing.Point(96, 8);
			this.PasswordEdit.Name = "PasswordEdit";
			this.PasswordEdit.PasswordChar = '*';
			this.PasswordEdit.Required = false;
			this.PasswordEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PasswordEdit.Size = new System.Drawing.Size(145, 21);
			this.PasswordEdit.TabIndex = 14;

			// 
			// FilterVLabel
			// 
			this.FilterVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FilterVLabel.AutoTruncate = true;
			this.FilterVLabel.BackColor = System.Drawing.Color.Transparent;
			this.FilterVLabel.CheckBox = this.IsCancellationOnlyBox;
			this.FilterVLabel.FocusControl = this.IsCancellationOnlyBox;
			this.FilterVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FilterVLabel.Location = new System.Drawing.Point(45, 203);
			this.FilterVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FilterVLabel.Name = "FilterVLabel";
			this.FilterVLabel.Size = new System.Drawing.Size(123, 13);
			this.FilterVLabel.TabIndex = 11;
			this.FilterVLabel.Text = "nur Stornosätze löschen";
			this.FilterVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IsCancellationOnlyBox
			// 
			this.IsCancellationOnlyBox.Location = new System.Drawing.Point(174, 201);
			this.IsCancellationOnlyBox.Name = "IsCancellationOnlyBox";
			this.IsCancellationOnlyBox.Size = new System.Drawing.Size(24, 19);
			this.IsCancellationOnlyBox.TabIndex = 10;
			this.IsCancellationOnlyBox.VLabel = this.FilterVLabel;
			// 
			// IsObligatoryForCostTypeVLabel
			// 
			this.IsObligatoryForCostTypeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.IsObligatoryForCostTypeVLabel.AutoTruncate = true;
			this.IsObligatoryForCostTypeVLabel.BackColor = System.Drawing.Color.Transparent;
			this.IsObligatoryForCostTypeVLabel.CheckBox = this.IsWithCancellationBox;
			this.IsObligatoryForCostTypeVLabel.FocusControl = this.IsWithCancellationBox;
			this.IsObligatoryForCostTypeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.IsObligatoryForCostTypeVLabel.Location = new System.Drawing.Point(29, 181);
			this.IsObligatoryForCostTypeVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.IsObligatoryForCostTypeVLabel.Name = "IsObligatoryForCostTypeVLabel";
			this.IsObligatoryForCostTypeVLabel.Size = new System.Drawing.Size(139, 13);
			this.IsObligatoryForCostTypeVLabel.TabIndex = 12;
			this.IsObligatoryForCostTypeVLabel.Text = "Stornosätze vorher löschen";
			this.IsObligatoryForCostTypeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IsWithCancellationBox
			// 
			this.IsWithCancellationBox.Location = new System.Drawing.Point(174, 179);
			this.IsWithCancellationBox.Name = "IsWithCancellationBox";
			this.IsWithCancellationBox.Size = new System.Drawing.Size(24, 19);
			this.IsWithCancellationBox.TabIndex = 13;
			this.IsWithCancellationBox.VLabel = this.IsObligatoryForCostTypeVLabel;
			// 
			// tvLabel1
			// 
			this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel1.AutoTruncate = true;
			this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel1.CheckBox = null;
			this.tvLabel1.FocusControl = null;
			this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tvLabel1.Location = new System.Drawing.Point(104, 154);
			this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel1.Name = "tvLabel1";
			this.tvLabel1.Size = new System.Drawing.Size(37, 13);
			this.tvLabel1.TabIndex = 9;
			this.tvLabel1.Text = "Period";
			this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PeriodToComboBox
			// 
			this.PeriodToComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PeriodToComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PeriodToComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PeriodToComboBox.Delimiter = '|';
			this.PeriodToComboBox.DropDownColumns = 1;
			this.PeriodToComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodToComboBox.ItemHeight = 13;
			this.PeriodToComboBox.ItemIndex = -1;
			this.PeriodToComboBox.LicenseCode = null;
			this.PeriodToComboBox.Location = new System.Drawing.Point(330, 151);
			this.PeriodToComboBox.Name = "PeriodToComboBox";
			this.PeriodToComboBox.Required = false;
			this.PeriodToComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodToComboBox.Size = new System.Drawing.Size(145, 21);
			this.PeriodToComboBox.TabIndex = 7;
			this.PeriodToComboBox.VItems = null;
			this.PeriodToComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodToComboBox_SelectionChangeCommitted);
			// 
			// PeriodFromComboBox
			// 
			this.PeriodFromComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PeriodFromComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PeriodFromComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PeriodFromComboBox.Delimiter = '|';
			this.PeriodFromComboBox.DropDownColumns = 1;
			this.PeriodFromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodFromComboBox.ItemHeight = 13;
			this.PeriodFromComboBox.ItemIndex = -1;
			this.PeriodFromComboBox.LicenseCode = null;
			this.PeriodFromComboBox.Location = new System.Drawing.Point(176, 151);
			this.PeriodFromComboBox.Name = "PeriodFromComboBox";
			this.PeriodFromComboBox.Required = false;
			this.PeriodFromComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PeriodFromComboBox.Size = new System.Drawing.Size(145, 21);
			this.PeriodFromComboBox.TabIndex = 8;
			this.PeriodFromComboBox.VItems = null;
			this.PeriodFromComboBox.SelectionChangeCommitted += new System.EventHandler(this.PeriodFromComboBox_SelectionChangeCommitted);
			// 
			// VLabel1
			// 
			this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel1.AutoTruncate = true;
			this.VLabel1.BackColor = System.Drawing.Color.Transparent;
			this.VLabel1.CheckBox = null;
			this.VLabel1.FocusControl = null;
			this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.VLabel1.Location = new System.Drawing.Point(8, 16);
			this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel1.Name = "VLabel1";
			this.VLabel1.Size = new System.Drawing.Size(220, 13);
			this.VLabel1.TabIndex = 1;
			this.VLabel1.Text = "Pleas select to correct the sums of the year:";
			// 
			// VLabel2
			// 
			this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel2.AutoTruncate = true;
			this.VLabel2.BackColor = System.Drawing.Color.Transparent;
			this.VLabel2.CheckBox = null;
			this.VLabel2.FocusControl = null;
			this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.VLabel2.Location = new System.Drawing.Point(93, 68);
			this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel2.Name = "VLabel2";
			this.VLabel2.Size = new System.Drawing.Size(75, 13);
			this.VLabel2.TabIndex = 2;
			this.VLabel2.Text = "Kostenbereich";
			this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VLabel3
			// 
			this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel3.AutoTruncate = true;
			this.VLabel3.BackColor = System.Drawing.Color.Transparent;
			this.VLabel3.CheckBox = null;
			this.VLabel3.FocusControl = null;
			this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.VLabel3.Location = new System.Drawing.Point(94, 99);
			this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel3.Name = "VLabel3";
			this.VLabel3.Size = new System.Drawing.Size(74, 13);
			this.VLabel3.TabIndex = 3;
			this.VLabel3.Text = "Geschäftsjahr";
			this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vonVLabel
			// 
			this.vonVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.vonVLabel.AutoTruncate = true;
			this.vonVLabel.BackColor = System.Drawing.Color.Transparent;
			this.vonVLabel.CheckBox = null;
			this.vonVLabel.FocusControl = null;
			this.vonVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.vonVLabel.Location = new System.Drawing.Point(293, 44);
			this.vonVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.vonVLabel.Name = "vonVLabel";
			this.vonVLabel.Size = new System.Drawing.Size(29, 13);
			this.vonVLabel.TabIndex = 4;
			this.vonVLabel.Text = "Von:";
			this.vonVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nachVLabel
			// 
			this.nachVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.nachVLabel.AutoTruncate = true;
			this.nachVLabel.BackColor = System.Drawing.Color.Transparent;
			this.nachVLabel.CheckBox = null;
			this.nachVLabel.FocusControl = null;
			this.nachVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.nachVLabel.Location = new System.Drawing.Point(451, 44);
			this.nachVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.nachVLabel.Name = "nachVLabel";
			this.nachVLabel.Size = new System.Drawing.Size(24, 13);
			this.nachVLabel.TabIndex = 5;
			this.nachVLabel.Text = "Bis:";
			this.nachVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PlanVariantVLabelQ
			// 
			this.PlanVariantVLabelQ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PlanVariantVLabelQ.AutoTruncate = true;
			this.PlanVariantVLabelQ.BackColor = System.Drawing.Color.Transparent;
			this.PlanVariantVLabelQ.CheckBox = null;
			this.PlanVariantVLabelQ.FocusControl = null;
			this.PlanVariantVLabelQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.PlanVariantVLabelQ.Location = new System.Drawing.Point(104, 127);
			this.PlanVariantVLabelQ.Margin = new System.Windows.Forms.Padding(0);
			this.PlanVariantVLabelQ.Name = "PlanVariantVLabelQ";
			this.PlanVariantVLabelQ.Size = new System.Drawing.Size(64, 13);
			this.PlanVariantVLabelQ.TabIndex = 6;
			this.PlanVariantVLabelQ.Text = "Plan Variant";
			this.PlanVariantVLabelQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.VComboBoxAreas.Location = new System.Drawing.Point(176, 64);
			this.VComboBoxAreas.Name = "VComboBoxAreas";
			this.VComboBoxAreas.Required = false;
			this.VComboBoxAreas.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VComboBoxAreas.Size = new System.Drawing.Size(145, 21);
			this.VComboBoxAreas.TabIndex = 0;
			this.VComboBoxAreas.VItems = null;
			this.VComboBoxAreas.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxAreasChange);
			// 
			// VComboBoxYearFrom
			// 
			this.VComboBoxYearFrom.AdditionalColor = System.Drawing.SystemColors.Info;
			this.VComboBoxYearFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.VComboBoxYearFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.VComboBoxYearFrom.Delimiter = '|';
			this.VComboBoxYearFrom.DropDownColumns = 1;
			this.VComboBoxYearFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VComboBoxYearFrom.ItemHeight = 13;
			this.VComboBoxYearFrom.ItemIndex = -1;
			this.VComboBoxYearFrom.LicenseCode = null;
			this.VComboBoxYearFrom.Location = new System.Drawing.Point(176, 96);
			this.VComboBoxYearFrom.Name = "VComboBoxYearFrom";
			this.VComboBoxYearFrom.Required = false;
			this.VComboBoxYearFrom.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VComboBoxYearFrom.Size = new System.Drawing.Size(145, 21);
			this.VComboBoxYearFrom.TabIndex = 1;
			this.VComboBoxYearFrom.VItems = null;
			this.VComboBoxYearFrom.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxYearFromChange);
			// 
			// VComboBoxYearTo
			// 
			this.VComboBoxYearTo.AdditionalColor = System.Drawing.SystemColors.Info;
			this.VComboBoxYearTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.VComboBoxYearTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.VComboBoxYearTo.Delimiter = '|';
			this.VComboBoxYearTo.DropDownColumns = 1;
			this.VComboBoxYearTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.VComboBoxYearTo.ItemHeight = 13;
			this.VComboBoxYearTo.ItemIndex = -1;
			this.VComboBoxYearTo.LicenseCode = null;
			this.VComboBoxYearTo.Location = new System.Drawing.Point(330, 96);
			this.VComboBoxYearTo.Name = "VComboBoxYearTo";
			this.VComboBoxYearTo.Required = false;
			this.VComboBoxYearTo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VComboBoxYearTo.Size = new System.Drawing.Size(145, 21);
			this.VComboBoxYearTo.TabIndex = 2;
			this.VComboBoxYearTo.Visible = false;
			this.VComboBoxYearTo.VItems = null;
            this.VComboBoxYearTo.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxYearToChange);
            //
            // AreaToVComboBox
            // 
            this.AreaToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.AreaToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AreaToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.AreaToVComboBox.Delimiter = '|';
			this.AreaToVComboBox.DropDownColumns = 1;
			this.AreaToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AreaToVComboBox.ItemHeight = 13;
			this.AreaToVComboBox.ItemIndex = -1;
			this.AreaToVComboBox.LicenseCode = null;
			this.AreaToVComboBox.Location = new System.Drawing.Point(330, 64);
			this.AreaToVComboBox.Name = "AreaToVComboBox";
			this.AreaToVComboBox.Required = false;
			this.AreaToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AreaToVComboBox.Size = new System.Drawing.Size(145, 21);
			this.AreaToVComboBox.TabIndex = 3;
			this.AreaToVComboBox.Visible = false;
			this.AreaToVComboBox.VItems = null;
			this.AreaToVComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreaToVComboBoxChange);
			// 
			// PlanVariantsToVComboBox
			// 
			this.PlanVariantsToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PlanVariantsToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PlanVariantsToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PlanVariantsToVComboBox.Delimiter = '|';
			this.PlanVariantsToVComboBox.DropDownColumns = 1;
			this.PlanVariantsToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PlanVariantsToVComboBox.ItemHeight = 13;
			this.PlanVariantsToVComboBox.ItemIndex = -1;
			this.PlanVariantsToVComboBox.LicenseCode = null;
			this.PlanVariantsToVComboBox.Location = new System.Drawing.Point(330, 124);
			this.PlanVariantsToVComboBox.Name = "PlanVariantsToVComboBox";
			this.PlanVariantsToVComboBox.Required = false;
			this.PlanVariantsToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PlanVariantsToVComboBox.Size = new System.Drawing.Size(145, 21);
			this.PlanVariantsToVComboBox.TabIndex = 4;
			this.PlanVariantsToVComboBox.Visible = false;
			this.PlanVariantsToVComboBox.VItems = null;
			// 
			// PlanVariantsFromVComboBox
			// 
			this.PlanVariantsFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PlanVariantsFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PlanVariantsFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PlanVariantsFromVComboBox.Delimiter = '|';
			this.PlanVariantsFromVComboBox.DropDownColumns = 1;
			this.PlanVariantsFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PlanVariantsFromVComboBox.ItemHeight = 13;
			this.PlanVariantsFromVComboBox.ItemIndex = -1;
			this.PlanVariantsFromVComboBox.LicenseCode = null;
			this.PlanVariantsFromVComboBox.Location = new System.Drawing.Point(176, 124);
			this.PlanVariantsFromVComboBox.Name = "PlanVariantsFromVComboBox";
			this.PlanVariantsFromVComboBox.Required = false;
			this.PlanVariantsFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PlanVariantsFromVComboBox.Size = new System.Drawing.Size(145, 21);
			this.PlanVariantsFromVComboBox.TabIndex = 5;
			this.PlanVariantsFromVComboBox.VItems = null;
			// 
			// Panel2
			// 
			this.Panel2.Controls.Add(this.PaswordLabel);
      this.Panel2.Controls.Add(this.PasswordEdit);
			this.Panel2.Controls.Add(this.ButtonTranslator);
			this.Panel2.Controls.Add(this.CancelButtonQ);
			this.Panel2.Controls.Add(this.OkButton);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 244);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(500, 41);
			this.Panel2.TabIndex = 1;
			this.Panel2.Text = null;
			// 
			// ButtonTranslator
			// 
			this.ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(tmpStaticResourceManager.GetObject("ButtonTranslator.BackgroundImage")));
			this.ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ButtonTranslator.DifferentParent = "button";
			this.ButtonTranslator.Location = new System.Drawing.Point(3, 0);
			this.ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.Module = "base";
			this.ButtonTranslator.Name = "ButtonTranslator";
			this.ButtonTranslator.ParentControl = this;
			this.ButtonTranslator.Size = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.TabIndex = 2;
			// 
			// CancelButtonQ
			// 
			this.CancelButtonQ.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButtonQ.Location = new System.Drawing.Point(415, 10);
			this.CancelButtonQ.Name = "CancelButtonQ";
			this.CancelButtonQ.Size = new System.Drawing.Size(75, 25);
			this.CancelButtonQ.TabIndex = 1;
			this.CancelButtonQ.Text = "Cancel";
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(330, 10);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(tmpStaticResourceManager.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(96, 168);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "OkCancelDialog";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 3;
			
      // 
      // PaswordLabel
      // 
      this.PaswordLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PaswordLabel.AutoTruncate = true;
      this.PaswordLabel.BackColor = System.Drawing.Color.Transparent;
      this.PaswordLabel.CheckBox = null;
      this.PaswordLabel.FocusControl = null;
      this.PaswordLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.PaswordLabel.Location = new System.Drawing.Point(40, 11);
      this.PaswordLabel.Margin = new System.Windows.Forms.Padding(0);
      this.PaswordLabel.Name = "PaswordLabel";
      this.PaswordLabel.Size = new System.Drawing.Size(53, 13);
      this.PaswordLabel.TabIndex = 15;
      this.PaswordLabel.Text = "Password";
      this.PaswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // TCorrectDialog
      // 
      this.AcceptButton = this.OkButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(500, 285);
      this.Controls.Add(this.Panel1);
      this.Controls.Add(this.Panel2);
      this.Controls.Add(this.VTranslator1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.ID = "SelectAreaAndYearFromToDialog";
      this.Location = new System.Drawing.Point(381, 182);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TCorrectDialog";
      this.ShowInTaskbar = false;
      this.Text = "Kostenbereich und Geschäftsjahre wählen";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCorrectDialog_FormClosing);
      this.Load += new System.EventHandler(this.TCorrectDialog_Load);
      this.Panel1.ResumeLayout(false);
      this.Panel1.PerformLayout();
      this.Panel2.ResumeLayout(false);
      this.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      this.ResumeLayout(false);

    }
  
        #endregion

        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private System.ComponentModel.IContainer components;
        private VarCom10.SharedImageList1 sharedImageList11;
    }
}
