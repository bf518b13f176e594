/*
 * Lets the user pick a costing area type, a costing year and, for plan areas, a plan variant, then
 * hands the choices back as an enum and object IDs. The constructor builds and translates the area
 * list. SetCompany must be called next: it builds the year list for that company, preselects the
 * current year and, through the year handler, builds the plan variant list. Picking a year
 * rebuilds the variants, and picking an area shows or hides the variant row. The dialog owns the
 * three string lists and disposes each one when it is replaced and again in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ForwardSoftware.Windows.Forms;
using VarCom10;

using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;



namespace VCostingQuantity
{
  /// <summary>
  /// Summary description for SelectAreaAndYearDialog.
  /// </summary>
  public class TSelectAreaAndYearDialog : VarCom10.TVForm
  {
    public VarCom10.TVPanel Panel1;
    public VarCom10.TVLabel VLabel1;
    public VarCom10.TVLabel VLabel2;
    public VarCom10.TVLabel VLabel3;
    public VarCom10.TVLabel PlanVariantsVLabel;
    public VarCom10.TVComboBox VComboBoxAreas;
    public VarCom10.TVComboBox VComboBoxYears;
    public VarCom10.TVComboBox PlanVariantsVComboBox;
    public VarCom10.TVPanel Panel2;
    public System.Windows.Forms.Button CancelButton;
    public System.Windows.Forms.Button OkButton;
    public VarCom10.TVTranslator ButtonTranslator;
    public VarCom10.TVTranslator VTranslator1;
    private SharedImageList1 sharedImageList11;
    protected internal System.Windows.Forms.ImageList BaseImageListSmall;
    private System.ComponentModel.Container components = null;

    public TSelectAreaAndYearDialog() 
		{
			InitializeComponent();
			
		
			// Designer hosting stops here, so mAreas stays null and the area list is never filled.
			if (DesignMode) return;

			
			// This second design-time check also returns before any list is built, so every list
			// field stays null.
			if( NetHelpers.Designing() ) return;
			
			mAreas = new AreaTypeStringList();

			// The area list is registered under this key before FillComboBoxes copies its strings
			// into the combo box.
			VTranslator1.Register( mAreas, "AreasSelectAreaAndYearDlg" );
			FillComboBoxes();
		}
    
    public void SetCompany(CompanyShort aCompany)
		{
			// The area list is refilled and reset to its first entry on every call, so an earlier
			// area choice is lost.
			FillComboBoxes();
			if (mYears != null)
			{
				// The previous company's year list is released before the new one replaces it.
				mYears.Dispose();
			}

			mCompany = aCompany;
			mYears = new CostingYearStringList(aCompany);

			CostingYear vCostingYear 
				= new CostingYear(CostingYear.GetCurrentCostingYear(aCompany.ObjectID));
			VComboBoxYears.Items.Clear();
			
			VComboBoxYears.Items.AddRange(mYears.Strings.ToArray());
			// Preselects the company's current costing year; the plan variant list is then built
			// for that year.
			VComboBoxYears.SelectedIndex = mYears.GetIndex(vCostingYear);

			// The handlers are only wired to SelectionChangeCommitted, which setting SelectedIndex
			// in code does not raise, so they are called directly.
			VComboBoxYearsChange(this, new EventArgs());
			// This runs after the year handler so that the variant row's visibility matches the
			// area that FillComboBoxes reset to index 0.
			VComboBoxAreasChange(this, new EventArgs());
		}

		public string GetOidSelectedYear()
		{
			string s;

			int vIndex = VComboBoxYears.SelectedIndex;
			CostingYear vYear 
				= mYears.GetObject(ref vIndex);
			s = vYear.ObjectID;

			return s;
		}

		public string GetOidSelectedPlanVariant()
		{
			if (PlanVariantsVComboBox.Items.Count > 0)
			{
				string s;  
				
				// With items present the first one was selected when the list was filled, so the
				// index is not -1 unless cleared since.
				int vIndex = PlanVariantsVComboBox.SelectedIndex;
				PlanVariant vPlanVariant 
					= mPlanVariants.GetObject( ref vIndex );
				s = vPlanVariant.ObjectID;
				return s;
			}
			// An empty string means the chosen year has no plan variants; callers get it even when
			// the area is not a plan area.
			return "";
		}

		public CostingAreaTypeEnum GetSelectedArea()
		{
			// The combo index maps straight onto mAreas because the combo box was filled from
			// mAreas.Strings in the same order.
			return mAreas.GetEnum( VComboBoxAreas.SelectedIndex );
		}

		public bool AreaIsNoPlan()
		{
			// Any area type other than Plan counts as non-planning.
			return mAreas.GetEnum( VComboBoxAreas.SelectedIndex ) != CostingAreaTypeEnum.Plan;
		}

		public void FillComboBoxes()
		{

			// The form is translated before the area strings are copied in.
			GuiHelper.TranslateComponent( this );

			VComboBoxAreas.Items.Clear();
			VComboBoxAreas.Items.AddRange(mAreas.Strings.ToArray());
			// Index 0 requires that mAreas holds at least one entry.
			VComboBoxAreas.SelectedIndex = 0;
		}
    /// <summary>
    /// Disposes the designer container and the three owned lists. Each null check covers a list
    /// that was never built, for example at design time or before SetCompany.
    /// </summary>
    private void ReleaseResources()
    {
      if (components != null)
      {
        components.Dispose();
      }
      if (mYears != null)
      {
        mYears.Dispose();
      }
      if (mAreas != null)
      {
        mAreas.Dispose();
      }
      if (mPlanVariants != null)
      {
        mPlanVariants.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSelectAreaAndYearDialog));
      this.Panel1 = new VarCom10.TVPanel();
      this.VLabel1 = new VarCom10.TVLabel();
      this.VLabel2 = new VarCom10.TVLabel();
      this.VLabel3 = new VarCom10.TVLabel();
      this.PlanVariantsVLabel = new VarCom10.TVLabel();
      this.VComboBoxAreas = new VarCom10.TVComboBox();
      this.VComboBoxYears = new VarCom10.TVComboBox();
      this.PlanVariantsVComboBox = new VarCom10.TVComboBox();
      this.Panel2 = new VarCom10.TVPanel();
      this.CancelButton = new System.Windows.Forms.Button();
      this.OkButton = new System.Windows.Forms.Button();
      this.ButtonTranslator = new VarCom10.TVTranslator();
      this.VTranslator1 = new VarCom10.TVTranslator();
      this.Panel1.SuspendLayout();
      this.Panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
      this.SuspendLayout();
      this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
      this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
      // 
      // Panel1
      // 
      this.Panel1.Controls.Add(this.VLabel1);
      this.Panel1.Controls.Add(this.VLabel2);
      this.Panel1.Controls.Add(this.VLabel3);
      this.Panel1.Controls.Add(this.PlanVariantsVLabel);
      this.Panel1.Controls.Add(this.VComboBoxAreas);
      this.Panel1.Controls.Add(this.VComboBoxYears);
      this.Panel1.Controls.Add(this.PlanVariantsVComboBox);
      this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel1.Location = new System.Drawing.Point(0, 0);
      this.Panel1.Name = "Panel1";
      this.Panel1.ShouldTranslate = true;
      this.Panel1.Size = new System.Drawing.Size(334, 157);
      this.Panel1.TabIndex = 0;
      // 
      // VLabel1
      // 
      this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.VLabel1.AutoTruncate = true;
      this.VLabel1.CheckBox = null;
      this.VLabel1.FocusControl = null;
      this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.VLabel1.Location = new System.Drawing.Point(8, 16);
      this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
      this.VLabel1.Name = "VLabel1";
      this.VLabel1.Size = new System.Drawing.Size(305, 13);
      this.VLabel1.TabIndex = 1;
      this.VLabel1.Text = "Wählen Sie den Kostenbereich und das Zielgeschäftsjahr aus.";
      this.VLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      // 
      // VLabel2
      // 
      this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.VLabel2.AutoTruncate = true;
      this.VLabel2.CheckBox = null;
      this.VLabel2.FocusControl = null;
      this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.VLabel2.Location = new System.Drawing.Point(93, 60);
      this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
      this.VLabel2.Name = "VLabel2";
      this.VLabel2.Size = new System.Drawing.Size(78, 13);
      this.VLabel2.TabIndex = 2;
      this.VLabel2.Text = "Kostenbereich";
      this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // VLabel3
      // 
      this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.VLabel3.AutoTruncate = true;
      this.VLabel3.CheckBox = null;
      this.VLabel3.FocusControl = null;
      this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.VLabel3.Location = new System.Drawing.Point(94, 113);
      this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
      this.VLabel3.Name = "VLabel3";
      this.VLabel3.Size = new System.Drawing.Size(77, 13);
      this.VLabel3.TabIndex = 3;
      this.VLabel3.Text = "Geschäftsjahr";
      this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PlanVariantsVLabel
      // 
      this.PlanVariantsVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PlanVariantsVLabel.AutoTruncate = true;
      this.PlanVariantsVLabel.CheckBox = null;
      this.PlanVariantsVLabel.FocusControl = null;
      this.PlanVariantsVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PlanVariantsVLabel.Location = new System.Drawing.Point(99, 85);
      this.PlanVariantsVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.PlanVariantsVLabel.Name = "PlanVariantsVLabel";
      this.PlanVariantsVLabel.Size = new System.Drawing.Size(72, 13);
      this.PlanVariantsVLabel.TabIndex = 4;
      this.PlanVariantsVLabel.Text = "Plan Variants";
      this.PlanVariantsVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
      this.VComboBoxAreas.Location = new System.Drawing.Point(176, 56);
      this.VComboBoxAreas.Name = "VComboBoxAreas";
      this.VComboBoxAreas.Required = false;
      this.VComboBoxAreas.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.VComboBoxAreas.Size = new System.Drawing.Size(145, 21);
      this.VComboBoxAreas.TabIndex = 0;
      this.VComboBoxAreas.VItems = null;
      this.VComboBoxAreas.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxAreasChange);
      // 
      // VComboBoxYears
      // 
      this.VComboBoxYears.AdditionalColor = System.Drawing.SystemColors.Info;
      this.VComboBoxYears.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.VComboBoxYears.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.VComboBoxYears.Delimiter = '|';
      this.VComboBoxYears.DropDownColumns = 1;
      this.VComboBoxYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.VComboBoxYears.ItemHeight = 13;
      this.VComboBoxYears.ItemIndex = -1;
      this.VComboBoxYears.LicenseCode = null;
      this.VComboBoxYears.Location = new System.Drawing.Point(176, 110);
      this.VComboBoxYears.Name = "VComboBoxYears";
      this.VComboBoxYears.Required = false;
      this.VComboBoxYears.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.VComboBoxYears.Size = new System.Drawing.Size(145, 21);
      this.VComboBoxYears.TabIndex = 1;
      this.VComboBoxYears.VItems = null;
      this.VComboBoxYears.SelectionChangeCommitted += new System.EventHandler(this.VComboBoxYearsChange);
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
      this.PlanVariantsVComboBox.Location = new System.Drawing.Point(176, 83);
      this.PlanVariantsVComboBox.Name = "PlanVariantsVComboBox";
      this.PlanVariantsVComboBox.Required = false;
      this.PlanVariantsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.PlanVariantsVComboBox.Size = new System.Drawing.Size(145, 21);
      this.PlanVariantsVComboBox.TabIndex = 2;
      this.PlanVariantsVComboBox.VItems = null;
      // 
      // Panel2
      // 
      this.Panel2.Controls.Add(this.ButtonTranslator);
      this.Panel2.Controls.Add(this.CancelButton);
      this.Panel2.Controls.Add(this.OkButton);
      this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.Panel2.Location = new System.Drawing.Point(0, 157);
      this.Panel2.Name = "Panel2";
      this.Panel2.ShouldTranslate = true;
      this.Panel2.Size = new System.Drawing.Size(334, 41);
      this.Panel2.TabIndex = 1;
      // 
      // CancelButton
      // 
      this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelButton.Location = new System.Drawing.Point(172, 10);
      this.CancelButton.Name = "CancelButton";
      this.CancelButton.Size = new System.Drawing.Size(75, 25);
      this.CancelButton.TabIndex = 1;
      this.CancelButton.Text = "Cancel";
      // 
      // OkButton
      // 
      this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OkButton.Location = new System.Drawing.Point(87, 10);
      this.OkButton.Name = "OkButton";
      this.OkButton.Size = new System.Drawing.Size(75, 25);
      this.OkButton.TabIndex = 0;
      this.OkButton.Text = "OK";
      // 
      // ButtonTranslator
      // 
      this.ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonTranslator.BackgroundImage")));
      this.ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ButtonTranslator.DifferentParent = "button";
      this.ButtonTranslator.Location = new System.Drawing.Point(0, 0);
      this.ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
      this.ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
      this.ButtonTranslator.Module = "base";
      this.ButtonTranslator.Name = "ButtonTranslator";
      this.ButtonTranslator.ParentControl = this;
      this.ButtonTranslator.Size = new System.Drawing.Size(26, 26);
      this.ButtonTranslator.TabIndex = 2;
      // 
      // VTranslator1
      // 
      this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
      this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.VTranslator1.DifferentParent = null;
      this.VTranslator1.Location = new System.Drawing.Point(64, 112);
      this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.Module = "SelectAreaAndYear";
      this.VTranslator1.Name = "VTranslator1";
      this.VTranslator1.ParentControl = this;
      this.VTranslator1.Size = new System.Drawing.Size(26, 26);
      this.VTranslator1.TabIndex = 3;
      // 
      // TSelectAreaAndYearDialog
      // 
      this.AcceptButton = this.OkButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(334, 198);
      this.Controls.Add(this.Panel1);
      this.Controls.Add(this.Panel2);
      this.Controls.Add(this.VTranslator1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.ID = "SelectAreaAndYearDialog";
      this.Location = new System.Drawing.Point(298, 286);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TSelectAreaAndYearDialog";
      this.ShowInTaskbar = false;
      this.Text = "Kostenbereich und Geschäftsjahr wählen";
      this.Load += new System.EventHandler(this.TSelectAreaAndYearDialog_Load);
      this.Panel1.ResumeLayout(false);
      this.Panel1.PerformLayout();
      this.Panel2.ResumeLayout(false);
      this.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
		

		/// <summary>
		/// Rebuilds the plan variant list for the chosen year; the old list is disposed first so
		/// only the current one is held.
		/// </summary>
		private void VComboBoxYearsChange(object Sender, EventArgs e)
		{
			if (mPlanVariants!=null)
			{
				mPlanVariants.Dispose();
			}
			int vIndex = VComboBoxYears.SelectedIndex;
			// This uses mCompany and mYears from SetCompany, so the handler only works after
			// SetCompany has been called.
			mPlanVariants = new PlanVariantStringList(mCompany,
				mYears.GetObject(ref vIndex));

			PlanVariantsVComboBox.Items.Clear();
			PlanVariantsVComboBox.Items.AddRange(mPlanVariants.Strings.ToArray());
			// An empty variant list leaves SelectedIndex at -1, and GetOidSelectedPlanVariant then
			// returns an empty string.
			if (PlanVariantsVComboBox.Items.Count > 0)
			{
				PlanVariantsVComboBox.SelectedIndex = 0;
			}
		}

		private void VComboBoxAreasChange(object Sender, EventArgs e)
		{
			// The row is visible only for the Plan area type; the variant list stays filled
			// whatever area is chosen.
			PlanVariantsVComboBox.Visible 
				= mAreas.GetEnum( VComboBoxAreas.SelectedIndex ) == CostingAreaTypeEnum.Plan; 
			PlanVariantsVLabel.Visible = PlanVariantsVComboBox.Visible;
		}

		private void TSelectAreaAndYearDialog_Load(object sender, EventArgs e)
		{
			// Takes the icon of the first open form.
			Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}

    protected override void Dispose( bool disposing )
    {
      if( disposing )	 
      {
        try 
        {
          // The finally block makes sure the base form is disposed even if releasing a list
          // throws.
          ReleaseResources();
        }
        finally 
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose (false);
      }
    }

		#region private data
		private AreaTypeStringList mAreas;
		private CostingYearStringList mYears;
		private PlanVariantStringList mPlanVariants;
		private CompanyShort mCompany;
		#endregion

  }
}
