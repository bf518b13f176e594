/*
 * Shows a modal dialog where the user picks a source and target cost area, a year range, plan
 * variants, a period range, two cancellation options and an optional password. The constructor
 * builds the two area lists and fills the area combos. The caller must then call SetCompany, which
 * loads the years and runs the change handlers by hand to fill the plan-variant and period combos.
 * The public getters turn each combo's SelectedIndex back into an object from the matching string
 * list and return its ObjectID. The password check happens in FormClosing.
 */
namespace VCostingQuantity
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Runtime.ExceptionServices;

  using VarCom10;
  using CostingStringLists;
  using BaseWrapper;
  using BasicCostingWrapper;
  using VFrameworkComponents;

  public partial class TCorrectDialog : TVForm  
  {
    public TCorrectDialog()
    {
      // If InitializeComponent or building the lists throws, the finally block disposes the
      // half-built form before the exception leaves the constructor.
      bool wasSuccessful = false;
      try
      {
        InitializeComponent();
        // In the designer the lists stay null, so FillComboBoxes is skipped there.
        if (!DesignMode && !NetHelpers.Designing())
        {
          mAreas = new AreaTypeStringList();
          mAreasTo = new AreaTypeStringList();
          VTranslator1.Register(mAreas, "AreasFrom");
          VTranslator1.Register(mAreasTo, "AreasTo");
          FillComboBoxes();
        }
        wasSuccessful = true;
      }
      finally
      {
        if (!wasSuccessful)
        {
          base.Dispose(true);
        }
      }
    }

    public CostingStringLists.CostingYearPeriodStringList mPeriodStringList = null;
    /// <summary>
    /// Builds the period list from the year chosen in VComboBoxYearFrom and gives both period
    /// combos the same entries, so both period bounds lie in the from-year. Each combo starts at
    /// its first period.
    /// </summary>
    public void SetPeriods()
    {
      int index = VComboBoxYearFrom.SelectedIndex;
      mPeriodStringList = new CostingStringLists.CostingYearPeriodStringList(mYears.GetObject(ref index), false, true);

      PeriodFromComboBox.Items.Clear();
      PeriodFromComboBox.Items.AddRange(mPeriodStringList.Strings.ToArray());
      PeriodFromComboBox.SelectedIndex = 0;

      PeriodToComboBox.Items.Clear();
      PeriodToComboBox.Items.AddRange(mPeriodStringList.Strings.ToArray());
      PeriodToComboBox.SelectedIndex = 0;

    }

    /// <summary>
    /// Because both period combos hold the same list, their indices can be compared directly. When
    /// From is later than To, From is pulled back to To's index; for example, From 5 and To 2
    /// become From 2 and To 2.
    /// </summary>
    public void PlausiPeriods()
    {
      if(PeriodFromComboBox.SelectedIndex >
        PeriodToComboBox.SelectedIndex)
      {
        PeriodFromComboBox.SelectedIndex =
          PeriodToComboBox.SelectedIndex;
      }
    }

    /// <summary>
    /// Depends on SetPeriods having built mPeriodStringList.
    /// </summary>
    public string GetOidSelectedPeriodTo()
    {
      int index = PeriodToComboBox.SelectedIndex;
      return mPeriodStringList.GetObject(ref index).ObjectID;
    }

    public string GetOidSelectedPeriodFrom()
    {
      int index = PeriodFromComboBox.SelectedIndex;
      return mPeriodStringList.GetObject(ref index).ObjectID;
    }
    /// <summary>
    /// Must run before any year, plan-variant or period getter, since those read mYears, mCompany
    /// and the per-year lists built here.
    /// </summary>
    public void SetCompany(CompanyShort company)
    {
      FillComboBoxes();
      mCompany = company;
      mYears = new CostingYearStringList(company);
      CostingYear actCostingYear = new CostingYear(CostingYear.GetCurrentCostingYear(company.ObjectID));

      VComboBoxYearFrom.VItems = mYears;
      VComboBoxYearFrom.SelectedIndex = 0;
      VComboBoxYearTo.VItems = mYears;
      VComboBoxYearTo.SelectedIndex = 0;

      // With four years, actIndex is 3, so From becomes index 2 and To becomes index 3, the last
      // two entries. With one year both stay at 0. With no years, OK is disabled.
      int actIndex = mYears.Count - 1;
      if(actIndex >= 1) {
        VComboBoxYearFrom.SelectedIndex = actIndex - 1;
        VComboBoxYearTo.SelectedIndex = actIndex;
      } else if(mYears.Count == 0) {
        OkButton.Enabled = false;
      }
      // SelectionChangeCommitted fires only on user changes, not when SelectedIndex is set in
      // code, so the handlers are called directly. The year handlers rebuild the plan-variant
      // lists before the area handlers set their visibility.
      VComboBoxYearFromChange(this, new System.EventArgs());
      VComboBoxYearToChange(this, new System.EventArgs());
      AreaToVComboBoxChange(this, new System.EventArgs());
      VComboBoxAreasChange(this, new System.EventArgs());
    }

    /// <summary>
    /// Called from the constructor and again from SetCompany. The form is translated before the
    /// area strings are copied in, and each area combo then starts at its first entry.
    /// </summary>
    public void FillComboBoxes()
    {
      GuiHelper.TranslateComponent(this);
      this.VComboBoxAreas.Items.Clear();
      this.VComboBoxAreas.Items.AddRange(mAreas.Strings.ToArray());
      this.VComboBoxAreas.SelectedIndex = 0;

      this.AreaToVComboBox.Items.Clear();
      this.AreaToVComboBox.Items.AddRange(mAreasTo.Strings.ToArray());
      this.AreaToVComboBox.SelectedIndex = 0;
    }

    public string GetOidSelectedYearFrom()
    {
      CostingYear year = null;
      string returnValue;
      int actIndex = VComboBoxYearFrom.SelectedIndex;
      year = mYears.GetObject(ref actIndex);
      returnValue = year.ObjectID;
      return returnValue;
    }

    public string GetOidSelectedYearTo()
    {
      CostingYear year = null;
      string returnValue;
      int actIndex = VComboBoxYearTo.SelectedIndex;
      year = mYears.GetObject(ref actIndex);
      returnValue = year.ObjectID;
      return returnValue;
    }

    /// <summary>
    /// Returns an empty string unless the target area is Plan. Otherwise it returns the plan
    /// variant chosen in the to-year's list.
    /// </summary>
    public string GetOidSelectedPlanVariantTo()
    {
      string returnValue;
      PlanVariant planVariant = null;

      if(mAreasTo.GetEnum(AreaToVComboBox.SelectedIndex) !=
        CostingAreaTypeEnum.Plan)
        returnValue = "";
      else {
        int actIndex = PlanVariantsToVComboBox.SelectedIndex;
        planVariant = mPlanVariantsTo.GetObject(ref actIndex);
        returnValue = planVariant.ObjectID;
      }
      return returnValue;
    }

    public CostingAreaTypeEnum GetSelectedAreaFrom()
    {
      return mAreas.GetEnum(VComboBoxAreas.SelectedIndex);
    }

    /// <summary>
    /// Works like GetOidSelectedPlanVariantTo, but uses the source area and the from-year's plan
    /// variants.
    /// </summary>
    public string GetOidSelectedPlanVariantFrom()
    {
      string returnValue;
      PlanVariant planVariant = null;

      if(mAreas.GetEnum(VComboBoxAreas.SelectedIndex) !=
        CostingAreaTypeEnum.Plan)
        returnValue = "";
      else {
        int actIndex = PlanVariantsFromVComboBox.SelectedIndex;
        planVariant = mPlanVariantsFrom.GetObject(ref actIndex);
        returnValue = planVariant.ObjectID;
      }
      return returnValue;
    }

    public bool IsWithCancellation => IsWithCancellationBox.Checked;

    public bool IsOnlyCancellation => IsCancellationOnlyBox.Checked;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // The dialog owns every string list it created. The finally block makes sure the base form
      // is disposed even if disposing one list throws.
      if(disposing)
      {
        try
        {
          if(components != null) {
            components.Dispose();
          }
          mYears?.Dispose();
          mAreas?.Dispose();
          mAreasTo?.Dispose();
          mPlanVariantsFrom?.Dispose();
          mPlanVariantsTo?.Dispose();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }

    /// <summary>
    /// The source plan-variant combo is shown only while the source area is Plan.
    /// </summary>
    private void VComboBoxAreasChange(object Sender, System.EventArgs e) {
      PlanVariantsFromVComboBox.Visible =
        mAreas.GetEnum(VComboBoxAreas.SelectedIndex)
        == CostingAreaTypeEnum.Plan;
    }

    private void VComboBoxYearFromChange(object Sender, System.EventArgs e) {
      // The previous list is disposed before a new one replaces it, because Dispose only reaches
      // the current one.
      mPlanVariantsFrom?.Dispose();
      int actIndex = VComboBoxYearFrom.SelectedIndex;
      mPlanVariantsFrom = new PlanVariantStringList(
        mCompany,
        mYears.GetObject(ref actIndex));
      PlanVariantsFromVComboBox.Items.Clear();
      PlanVariantsFromVComboBox.Items.AddRange(
        mPlanVariantsFrom.Strings.ToArray());
      PlanVariantsFromVComboBox.SelectedIndex = 0;
      // Keeps the period combos tied to the from-year.
      SetPeriods();
    }

    private void VComboBoxYearToChange(object Sender, System.EventArgs e) {
      mPlanVariantsTo?.Dispose();
      int actIndex = VComboBoxYearTo.SelectedIndex;
      mPlanVariantsTo = new PlanVariantStringList(
        mCompany,
        mYears.GetObject(ref actIndex));

      PlanVariantsToVComboBox.Items.Clear();
      PlanVariantsToVComboBox.Items.AddRange(
        mPlanVariantsTo.Strings.ToArray());
      PlanVariantsToVComboBox.SelectedIndex = 0;
    }

    private void AreaToVComboBoxChange(object Sender, System.EventArgs e) {
      PlanVariantsToVComboBox.Visible =
        mAreasTo.GetEnum(AreaToVComboBox.SelectedIndex) ==
        CostingAreaTypeEnum.Plan;
    }
    /// <summary>
    /// Null until the constructor or SetCompany assigns them, which is why Dispose uses
    /// null-conditional calls.
    /// </summary>
    AreaTypeStringList mAreas = null;
    AreaTypeStringList mAreasTo = null;
    PlanVariantStringList mPlanVariantsFrom = null;
    PlanVariantStringList mPlanVariantsTo = null;
    CostingYearStringList mYears = null;
    CompanyShort mCompany;

    private void TCorrectDialog_Load(object sender, System.EventArgs e)
    {
      // Takes the icon of the first open form, so at least one other form must already be open.
      this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
    }

    private void PeriodFromComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      // Both period handlers run the same check, so it is always From that gets adjusted,
      // whichever combo the user changed.
      PlausiPeriods();
    }

    private void PeriodToComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      PlausiPeriods();
    }

    /// <summary>
    /// This check runs for every close, Cancel included. A password that is not empty and does not
    /// match the fixed string turns the field red and cancels the close, so the dialog stays open.
    /// An empty password replaces the button's result with DialogResult.Ignore. A matching password
    /// keeps the result of the button that was pressed.
    /// </summary>
    private void TCorrectDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      bool isOk = string.IsNullOrEmpty(PasswordEdit.Text) || PasswordEdit.Text == "<correction-password>";
      if(!isOk)
      {
        PasswordEdit.BackColor = System.Drawing.Color.Red;
      }
      else
      {
        PasswordEdit.BackColor = System.Drawing.Color.Green;
        if(string.IsNullOrEmpty(PasswordEdit.Text))
          DialogResult = DialogResult.Ignore;
      }
      e.Cancel = !isOk;
    }
  }
}
