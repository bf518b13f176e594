/*
 * Windows Forms panel that lays out the fields of one quantity or activity posting and passes the
 * user's actions to a CostingQuantityActivityDetailState held in mState. InitializeComponent
 * builds the controls and wires their events. Text and selection changes call EnableSave. A lookup
 * button click calls the matching state selection method with true, and exiting that lookup panel
 * calls it with false. Leaving certain fields recomputes their Required flags locally. Several
 * controls share one handler, so a change to a handler affects every control wired to it. Required
 * flags are recomputed even before SetState is called; the state calls are not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VCostingQuantity;
using VarCom10;
using VCostingHelper;
using VFrameworkComponents;
using VWE.Framework.Base;

namespace VCostingQuantity
{
  /// <summary>
  /// Editing panel for one quantity or activity posting. Edits only mark the record as saveable
  /// through the state set with SetState; which fields are required is recomputed when certain
  /// fields are left or toggled, and when the state shows a booking.
  /// </summary>
  public class TVCostingQuantityActivityDetailFrame : ImageListUserControl
  {
    #region Klassen-Felder
    public VarCom10.TVLabel Quantity_VLabel;
    public VarCom10.TVLabel VLabel1;
    public VarCom10.TVLabel CostCentreFrom_VLabel;
    public VarCom10.TVLabel CostCentreTo_VLabel;
    public VarCom10.TVLabel CostUnit_VLabel;
    public VarCom10.TVLabel VLabel2;
    public VarCom10.TVLabel Description_VLabel;
    public VarCom10.TVLabel PlanVariantVLabel;
    public VarCom10.TVLabel CostingAreaVLabel;
    public VarCom10.TVLabel OrderNoVLabel;
    public VarCom10.TVLabel SequenceNoVLabel;
    public VarCom10.TVLabel VLabel3;
    public VarCom10.TVLabel VLabel4;
    public VarCom10.TVLabel VLabel5;
    public VarCom10.TVLabel VLabel6;
    public VarCom10.TVLabel VLabel7;
    public VarCom10.TVLabel VLabel8;
    public VarCom10.TVLabel VLabel9;
    public VarCom10.TVLabel VLabel10;
    public VarCom10.TVLabel VLabel11;
    public VarCom10.TVLabel QuantityValuationVLabel;
    public VarCom10.TVLabel EvaluatedVLabel;
    public VarCom10.TVNumberField Menge_VNumberField;
    public VarCom10.TVDateField Date_VDateField;
    public VarCom10.TVPanel VPanel1;
    public VarCom10.TVLabel edit_VLabel;
    public VarCom10.TVPanel VPanel2;
    public VarCom10.TVEditPanel CCFromVEditPanel;
    public VarCom10.TVEditPanel CCToVEditPanel;
    public VarCom10.TVEditPanel CostUnitVEditPanel;
    public VarCom10.TVEdit ReferenceNumberVEdit;
    public VarCom10.TVEdit DescriptionVEdit;
    public VarCom10.TVComboBox CostingAreaVComboBox;
    public VarCom10.TVComboBox PlanVariantVComboBox;
    public VarCom10.TVEdit OrderNoVEdit;
    public VarCom10.TVEdit SequenceNoVEdit;
    public VarCom10.TVEdit InternalOrderVEdit;
    public VarCom10.TVEditPanel CustomerEditPanel;
    public VarCom10.TVEdit ArticleEdit;
    public VarCom10.TVEdit ResourceEdit;
    public VarCom10.TVEdit WorkstepEdit;
    public TAnalysisFilterPanel AnalysisFilterPanel1;
    public VarCom10.TVDateField DocumentDateField;
    public VarCom10.TVNumberField AlternateCostRateNumberField;
    public VarCom10.TVNumberField CostRateNumberField;
    public VarCom10.TVCheckBox QuantityValuationVCheckBox;
    public VarCom10.TVCheckBox EvaluatedVCheckBox;
    public VarCom10.TVTranslator DetailTranslator;
    /// <summary>
    /// Shared by every handler below, and each one checks it for null on every call rather than
    /// once, because SetState can come after events have started firing.
    /// </summary>
    protected CostingQuantityActivityDetailState mState;
    /// <summary>
    /// Created as the first component in InitializeComponent and released only through
    /// DisposeComponents.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion
    #region Konstruktoren
    /// <summary>
    /// If InitializeComponent throws, the half-built control is disposed so its child controls are
    /// released before the exception propagates.
    /// </summary>
    public TVCostingQuantityActivityDetailFrame()
    {
      bool b_InitComp = false;
      try
      {
        // Aufruf der Prozedur zur Initialisierung
        InitializeComponent();
        // Reached only if InitializeComponent returned normally; the finally block reads this flag
        // to decide whether to dispose.
        b_InitComp = true;
      }
      finally
      {
        if (!b_InitComp)
        {
          // die Methode Dispose der Elternklasse rufen
          // um die Ressourcen des UserControl wieder freizugeben
          Dispose();
        }
      }
    }
    #endregion
    #region Klassenmethoden
    /// <summary>
    /// Until this is called, mState is null and every handler below skips the state calls, so
    /// designer-time or early TextChanged events do nothing.
    /// </summary>
    public void SetState(CostingQuantityActivityDetailState state)
    {
      mState = state;
    }

    /// <summary>
    /// The null check covers a Dispose that runs before InitializeComponent has assigned the
    /// container.
    /// </summary>
    private void DisposeComponents()
    {
      if (components != null)
      {
        components.Dispose();
      }
    }

    /// <summary>
    /// The finally block lets base.Dispose run even when disposing the component container throws.
    /// </summary>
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
        // On the finalizer path, components is left alone, because other managed objects may
        // already be finalized.
        base.Dispose(false);
      }
    }
    #endregion    
    #region 'Vom Win Form-Designer generierter Code'

    /// <summary>
    /// Reference number and sequence number are both required only while both are empty. Filling
    /// either one lifts the requirement from both. This runs on Leave rather than on TextChanged,
    /// so the highlight updates only when the user leaves the field.
    /// </summary>
    protected void SetRequired()
    {
      // Worked cases: reference "R1" and sequence empty gives false, so neither field is required;
      // both empty gives true, so both are required.
      bool b_Required = ( ( string.IsNullOrEmpty(this.SequenceNoVEdit.Text) ) && ( string.IsNullOrEmpty(this.ReferenceNumberVEdit.Text) ) );
      this.ReferenceNumberVEdit.Required = b_Required;
      this.SequenceNoVEdit.Required = b_Required;
    }

    /// <summary>
    /// Recomputes which of sender cost centre, receiver cost centre and cost unit are required,
    /// based on whether each has text.
    /// </summary>
    public void SetRequiredQuantityValuation()
    {
      // This flag is only used when quantity valuation is off; the checked branch computes each
      // flag separately.
      bool b_Required = false;
      bool b_CostCentreFrom = !string.IsNullOrEmpty(this.CCFromVEditPanel.Text);
      bool b_CostCentreTo = !string.IsNullOrEmpty(this.CCToVEditPanel.Text);
      bool b_CostUnit = !string.IsNullOrEmpty(this.CostUnitVEditPanel.Text);

      // With quantity valuation on, each field stays required until the other two are filled. For
      // example, with only the sender filled, all three remain required. With sender and receiver
      // filled, only the cost unit is required.
      if (this.QuantityValuationVCheckBox.Checked)
      {
        this.CCFromVEditPanel.Required = !(b_CostCentreTo && b_CostUnit);
        this.CCToVEditPanel.Required = !(b_CostCentreFrom && b_CostUnit);
        this.CostUnitVEditPanel.Required = !(b_CostCentreTo && b_CostCentreFrom);
      }
      else
      {
        // With valuation off, any one filled field is enough. For example, a cost unit alone gives
        // false and clears all three; all three empty gives true and marks all three.
        b_Required = ( !b_CostUnit && !b_CostCentreFrom && !b_CostCentreTo );
        this.CCFromVEditPanel.Required = b_Required;
        this.CCToVEditPanel.Required = b_Required;
        this.CostUnitVEditPanel.Required = b_Required;
      }
    }

    /// <summary>
    /// Besides layout, this fixes which handler each control reaches. OrderNo, SequenceNo,
    /// InternalOrder, Article, Resource and Workstep all use DescriptionVEditChange.
    /// DocumentDateField uses Date_VDateFieldChange. Both cost rate fields use
    /// Menge_VNumberFieldChange. CustomerEditPanel is wired only to its button. EvaluatedVCheckBox
    /// is disabled and has no handler.
    /// </summary>
    private void InitializeComponent()
    {
		
		System.ComponentModel.ComponentResourceManager resources = null;
	this.components = new System.ComponentModel.Container();
		resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingQuantityActivityDetailFrame));
		this.Quantity_VLabel = new VarCom10.TVLabel();
		this.VLabel1 = new VarCom10.TVLabel();
		this.CostCentreFrom_VLabel = new VarCom10.TVLabel();
		this.CostCentreTo_VLabel = new VarCom10.TVLabel();
		this.CostUnit_VLabel = new VarCom10.TVLabel();
		this.VLabel2 = new VarCom10.TVLabel();
		this.Description_VLabel = new VarCom10.TVLabel();
		this.PlanVariantVLabel = new VarCom10.TVLabel();
		this.CostingAreaVLabel = new VarCom10.TVLabel();
		this.OrderNoVLabel = new VarCom10.TVLabel();
		this.SequenceNoVLabel = new VarCom10.TVLabel();
		this.VLabel3 = new VarCom10.TVLabel();
		this.VLabel4 = new VarCom10.TVLabel();
		this.VLabel5 = new VarCom10.TVLabel();
		this.VLabel6 = new VarCom10.TVLabel();
		this.VLabel7 = new VarCom10.TVLabel();
		this.VLabel8 = new VarCom10.TVLabel();
		this.VLabel9 = new VarCom10.TVLabel();
		this.VLabel10 = new VarCom10.TVLabel();
		this.VLabel11 = new VarCom10.TVLabel();
		this.QuantityValuationVLabel = new VarCom10.TVLabel();
		this.QuantityValuationVCheckBox = new VarCom10.TVCheckBox();
		this.EvaluatedVLabel = new VarCom10.TVLabel();
		this.EvaluatedVCheckBox = new VarCom10.TVCheckBox();
		this.Menge_VNumberField = new VarCom10.TVNumberField();
		this.Date_VDateField = new VarCom10.TVDateField();
		this.VPanel1 = new VarCom10.TVPanel();
		this.edit_VLabel = new VarCom10.TVLabel();
		this.VPanel2 = new VarCom10.TVPanel();
		this.CCFromVEditPanel = new VarCom10.TVEditPanel();
		this.CCToVEditPanel = new VarCom10.TVEditPanel();
		this.CostUnitVEditPanel = new VarCom10.TVEditPanel();
		this.ReferenceNumberVEdit = new VarCom10.TVEdit();
		this.DescriptionVEdit = new VarCom10.TVEdit();
		this.CostingAreaVComboBox = new VarCom10.TVComboBox();
		this.PlanVariantVComboBox = new VarCom10.TVComboBox();
		this.OrderNoVEdit = new VarCom10.TVEdit();
		this.SequenceNoVEdit = new VarCom10.TVEdit();
		this.InternalOrderVEdit = new VarCom10.TVEdit();
		this.CustomerEditPanel = new VarCom10.TVEditPanel();
		this.ArticleEdit = new VarCom10.TVEdit();
		this.ResourceEdit = new VarCom10.TVEdit();
		this.WorkstepEdit = new VarCom10.TVEdit();
		this.AnalysisFilterPanel1 = new VFrameworkComponents.TAnalysisFilterPanel();
		this.DocumentDateField = new VarCom10.TVDateField();
		this.AlternateCostRateNumberField = new VarCom10.TVNumberField();
		this.CostRateNumberField = new VarCom10.TVNumberField();
		this.DetailTranslator = new VarCom10.TVTranslator();
		this.VPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
		this.SuspendLayout();
		// 
		// Quantity_VLabel
		// 
		this.Quantity_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.Quantity_VLabel.AutoTruncate = true;
		this.Quantity_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.Quantity_VLabel.CheckBox = null;
		this.Quantity_VLabel.FocusControl = null;
		this.Quantity_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Quantity_VLabel.Location = new System.Drawing.Point(65, 104);
		this.Quantity_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.Quantity_VLabel.Name = "Quantity_VLabel";
		this.Quantity_VLabel.Size = new System.Drawing.Size(49, 13);
		this.Quantity_VLabel.TabIndex = 0;
		this.Quantity_VLabel.Text = "Quantity";
		this.Quantity_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel1
		// 
		this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel1.AutoTruncate = true;
		this.VLabel1.BackColor = System.Drawing.Color.Transparent;
		this.VLabel1.CheckBox = null;
		this.VLabel1.FocusControl = null;
		this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel1.Location = new System.Drawing.Point(84, 55);
		this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel1.Name = "VLabel1";
		this.VLabel1.Size = new System.Drawing.Size(30, 13);
		this.VLabel1.TabIndex = 1;
		this.VLabel1.Text = "Date";
		this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CostCentreFrom_VLabel
		// 
		this.CostCentreFrom_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CostCentreFrom_VLabel.AutoTruncate = true;
		this.CostCentreFrom_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.CostCentreFrom_VLabel.CheckBox = null;
		this.CostCentreFrom_VLabel.FocusControl = null;
		this.CostCentreFrom_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CostCentreFrom_VLabel.Location = new System.Drawing.Point(361, 76);
		this.CostCentreFrom_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.CostCentreFrom_VLabel.Name = "CostCentreFrom_VLabel";
		this.CostCentreFrom_VLabel.Size = new System.Drawing.Size(99, 13);
		this.CostCentreFrom_VLabel.TabIndex = 2;
		this.CostCentreFrom_VLabel.Text = "CostCentre Sender";
		this.CostCentreFrom_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CostCentreTo_VLabel
		// 
		this.CostCentreTo_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CostCentreTo_VLabel.AutoTruncate = true;
		this.CostCentreTo_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.CostCentreTo_VLabel.CheckBox = null;
		this.CostCentreTo_VLabel.FocusControl = null;
		this.CostCentreTo_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CostCentreTo_VLabel.Location = new System.Drawing.Point(353, 104);
		this.CostCentreTo_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.CostCentreTo_VLabel.Name = "CostCentreTo_VLabel";
		this.CostCentreTo_VLabel.Size = new System.Drawing.Size(107, 13);
		this.CostCentreTo_VLabel.TabIndex = 3;
		this.CostCentreTo_VLabel.Text = "CostCentre Receiver";
		this.CostCentreTo_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CostUnit_VLabel
		// 
		this.CostUnit_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CostUnit_VLabel.AutoTruncate = true;
		this.CostUnit_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.CostUnit_VLabel.CheckBox = null;
		this.CostUnit_VLabel.FocusControl = null;
		this.CostUnit_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CostUnit_VLabel.Location = new System.Drawing.Point(412, 128);
		this.CostUnit_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.CostUnit_VLabel.Name = "CostUnit_VLabel";
		this.CostUnit_VLabel.Size = new System.Drawing.Size(48, 13);
		this.CostUnit_VLabel.TabIndex = 4;
		this.CostUnit_VLabel.Text = "CostUnit";
		this.CostUnit_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel2
		// 
		this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel2.AutoTruncate = true;
		this.VLabel2.BackColor = System.Drawing.Color.Transparent;
		this.VLabel2.CheckBox = null;
		this.VLabel2.FocusControl = null;
		this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel2.Location = new System.Drawing.Point(17, 128);
		this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel2.Name = "VLabel2";
		this.VLabel2.Size = new System.Drawing.Size(97, 13);
		this.VLabel2.TabIndex = 5;
		this.VLabel2.Text = "Reference Number";
		this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// Description_VLabel
		// 
		this.Description_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.Description_VLabel.AutoTruncate = true;
		this.Description_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.Description_VLabel.CheckBox = null;
		this.Description_VLabel.FocusControl = null;
		this.Description_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Description_VLabel.Location = new System.Drawing.Point(54, 176);
		this.Description_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.Description_VLabel.Name = "Description_VLabel";
		this.Description_VLabel.Size = new System.Drawing.Size(60, 13);
		this.Description_VLabel.TabIndex = 6;
		this.Description_VLabel.Text = "Description";
		this.Description_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// PlanVariantVLabel
		// 
		this.PlanVariantVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.PlanVariantVLabel.AutoTruncate = true;
		this.PlanVariantVLabel.BackColor = System.Drawing.Color.Transparent;
		this.PlanVariantVLabel.CheckBox = null;
		this.PlanVariantVLabel.FocusControl = null;
		this.PlanVariantVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.PlanVariantVLabel.Location = new System.Drawing.Point(399, 229);
		this.PlanVariantVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.PlanVariantVLabel.Name = "PlanVariantVLabel";
		this.PlanVariantVLabel.Size = new System.Drawing.Size(61, 13);
		this.PlanVariantVLabel.TabIndex = 7;
		this.PlanVariantVLabel.Text = "PlanVariant";
		this.PlanVariantVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CostingAreaVLabel
		// 
		this.CostingAreaVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.CostingAreaVLabel.AutoTruncate = true;
		this.CostingAreaVLabel.BackColor = System.Drawing.Color.Transparent;
		this.CostingAreaVLabel.CheckBox = null;
		this.CostingAreaVLabel.FocusControl = null;
		this.CostingAreaVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CostingAreaVLabel.Location = new System.Drawing.Point(394, 199);
		this.CostingAreaVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.CostingAreaVLabel.Name = "CostingAreaVLabel";
		this.CostingAreaVLabel.Size = new System.Drawing.Size(66, 13);
		this.CostingAreaVLabel.TabIndex = 8;
		this.CostingAreaVLabel.Text = "CostingArea";
		this.CostingAreaVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OrderNoVLabel
		// 
		this.OrderNoVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.OrderNoVLabel.AutoTruncate = true;
		this.OrderNoVLabel.BackColor = System.Drawing.Color.Transparent;
		this.OrderNoVLabel.CheckBox = null;
		this.OrderNoVLabel.FocusControl = null;
		this.OrderNoVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.OrderNoVLabel.Location = new System.Drawing.Point(66, 257);
		this.OrderNoVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.OrderNoVLabel.Name = "OrderNoVLabel";
		this.OrderNoVLabel.Size = new System.Drawing.Size(48, 13);
		this.OrderNoVLabel.TabIndex = 9;
		this.OrderNoVLabel.Text = "OrderNo";
		this.OrderNoVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// SequenceNoVLabel
		// 
		this.SequenceNoVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.SequenceNoVLabel.AutoTruncate = true;
		this.SequenceNoVLabel.BackColor = System.Drawing.Color.Transparent;
		this.SequenceNoVLabel.CheckBox = null;
		this.SequenceNoVLabel.FocusControl = null;
		this.SequenceNoVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.SequenceNoVLabel.Location = new System.Drawing.Point(47, 152);
		this.SequenceNoVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.SequenceNoVLabel.Name = "SequenceNoVLabel";
		this.SequenceNoVLabel.Size = new System.Drawing.Size(67, 13);
		this.SequenceNoVLabel.TabIndex = 10;
		this.SequenceNoVLabel.Text = "SequenceNo";
		this.SequenceNoVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel3
		// 
		this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel3.AutoTruncate = true;
		this.VLabel3.BackColor = System.Drawing.Color.Transparent;
		this.VLabel3.CheckBox = null;
		this.VLabel3.FocusControl = null;
		this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel3.Location = new System.Drawing.Point(41, 233);
		this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel3.Name = "VLabel3";
		this.VLabel3.Size = new System.Drawing.Size(73, 13);
		this.VLabel3.TabIndex = 11;
		this.VLabel3.Text = "InternalOrder";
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
		this.VLabel4.Location = new System.Drawing.Point(407, 254);
		this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel4.Name = "VLabel4";
		this.VLabel4.Size = new System.Drawing.Size(53, 13);
		this.VLabel4.TabIndex = 12;
		this.VLabel4.Text = "Customer";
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
		this.VLabel5.Location = new System.Drawing.Point(77, 280);
		this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel5.Name = "VLabel5";
		this.VLabel5.Size = new System.Drawing.Size(37, 13);
		this.VLabel5.TabIndex = 13;
		this.VLabel5.Text = "Article";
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
		this.VLabel6.Location = new System.Drawing.Point(62, 304);
		this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel6.Name = "VLabel6";
		this.VLabel6.Size = new System.Drawing.Size(52, 13);
		this.VLabel6.TabIndex = 14;
		this.VLabel6.Text = "Resource";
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
		this.VLabel7.Location = new System.Drawing.Point(61, 328);
		this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel7.Name = "VLabel7";
		this.VLabel7.Size = new System.Drawing.Size(53, 13);
		this.VLabel7.TabIndex = 15;
		this.VLabel7.Text = "Workstep";
		this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel8
		// 
		this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel8.AutoTruncate = true;
		this.VLabel8.BackColor = System.Drawing.Color.Transparent;
		this.VLabel8.CheckBox = null;
		this.VLabel8.FocusControl = null;
		this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel8.Location = new System.Drawing.Point(35, 364);
		this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel8.Name = "VLabel8";
		this.VLabel8.Size = new System.Drawing.Size(79, 13);
		this.VLabel8.TabIndex = 16;
		this.VLabel8.Text = "Analysis Codes";
		this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel9
		// 
		this.VLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel9.AutoTruncate = true;
		this.VLabel9.BackColor = System.Drawing.Color.Transparent;
		this.VLabel9.CheckBox = null;
		this.VLabel9.FocusControl = null;
		this.VLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel9.Location = new System.Drawing.Point(36, 80);
		this.VLabel9.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel9.Name = "VLabel9";
		this.VLabel9.Size = new System.Drawing.Size(78, 13);
		this.VLabel9.TabIndex = 17;
		this.VLabel9.Text = "DocumentDate";
		this.VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel10
		// 
		this.VLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel10.AutoTruncate = true;
		this.VLabel10.BackColor = System.Drawing.Color.Transparent;
		this.VLabel10.CheckBox = null;
		this.VLabel10.FocusControl = null;
		this.VLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel10.Location = new System.Drawing.Point(363, 296);
		this.VLabel10.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel10.Name = "VLabel10";
		this.VLabel10.Size = new System.Drawing.Size(97, 13);
		this.VLabel10.TabIndex = 18;
		this.VLabel10.Text = "AlternateCostRate";
		this.VLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel11
		// 
		this.VLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.VLabel11.AutoTruncate = true;
		this.VLabel11.BackColor = System.Drawing.Color.Transparent;
		this.VLabel11.CheckBox = null;
		this.VLabel11.FocusControl = null;
		this.VLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.VLabel11.Location = new System.Drawing.Point(408, 322);
		this.VLabel11.Margin = new System.Windows.Forms.Padding(0);
		this.VLabel11.Name = "VLabel11";
		this.VLabel11.Size = new System.Drawing.Size(52, 13);
		this.VLabel11.TabIndex = 19;
		this.VLabel11.Text = "CostRate";
		this.VLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// QuantityValuationVLabel
		// 
		this.QuantityValuationVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.QuantityValuationVLabel.AutoTruncate = true;
		this.QuantityValuationVLabel.BackColor = System.Drawing.Color.Transparent;
		this.QuantityValuationVLabel.CheckBox = this.QuantityValuationVCheckBox;
		this.QuantityValuationVLabel.FocusControl = this.QuantityValuationVCheckBox;
		this.QuantityValuationVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.QuantityValuationVLabel.Location = new System.Drawing.Point(367, 51);
		this.QuantityValuationVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.QuantityValuationVLabel.Name = "QuantityValuationVLabel";
		this.QuantityValuationVLabel.Size = new System.Drawing.Size(93, 13);
		this.QuantityValuationVLabel.TabIndex = 20;
		this.QuantityValuationVLabel.Text = "QuantityValuation";
		this.QuantityValuationVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// QuantityValuationVCheckBox
		// 
		this.QuantityValuationVCheckBox.Location = new System.Drawing.Point(468, 51);
		this.QuantityValuationVCheckBox.Name = "QuantityValuationVCheckBox";
		this.QuantityValuationVCheckBox.Size = new System.Drawing.Size(23, 17);
		this.QuantityValuationVCheckBox.TabIndex = 6;
		this.QuantityValuationVCheckBox.VLabel = this.QuantityValuationVLabel;
		this.QuantityValuationVCheckBox.Click += new System.EventHandler(this.QuantityValuationVCheckBoxClick);
		// 
		// EvaluatedVLabel
		// 
		this.EvaluatedVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.EvaluatedVLabel.AutoTruncate = true;
		this.EvaluatedVLabel.BackColor = System.Drawing.Color.Transparent;
		this.EvaluatedVLabel.CheckBox = this.EvaluatedVCheckBox;
		this.EvaluatedVLabel.FocusControl = this.EvaluatedVCheckBox;
		this.EvaluatedVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.EvaluatedVLabel.Location = new System.Drawing.Point(664, 50);
		this.EvaluatedVLabel.Margin = new System.Windows.Forms.Padding(0);
		this.EvaluatedVLabel.Name = "EvaluatedVLabel";
		this.EvaluatedVLabel.Size = new System.Drawing.Size(64, 13);
		this.EvaluatedVLabel.TabIndex = 21;
		this.EvaluatedVLabel.Text = "IsEvaluated";
		this.EvaluatedVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// EvaluatedVCheckBox
		// 
		this.EvaluatedVCheckBox.Enabled = false;
		this.EvaluatedVCheckBox.Location = new System.Drawing.Point(734, 49);
		this.EvaluatedVCheckBox.Name = "EvaluatedVCheckBox";
		this.EvaluatedVCheckBox.Size = new System.Drawing.Size(23, 17);
		this.EvaluatedVCheckBox.TabIndex = 23;
		this.EvaluatedVCheckBox.TabStop = false;
		this.EvaluatedVCheckBox.VLabel = this.EvaluatedVLabel;
		// 
		// Menge_VNumberField
		// 
		this.Menge_VNumberField.DecimalPlaces = 2;
		this.Menge_VNumberField.EmptyValueAllowed = false;
		this.Menge_VNumberField.IntegerOnly = false;
		this.Menge_VNumberField.Location = new System.Drawing.Point(123, 101);
		this.Menge_VNumberField.MinDigits = 0;
		this.Menge_VNumberField.Name = "Menge_VNumberField";
		this.Menge_VNumberField.PositiveValuesOnly = false;
		this.Menge_VNumberField.Required = true;
		this.Menge_VNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.Menge_VNumberField.ShowThousandSeparator = true;
		this.Menge_VNumberField.ShowZero = false;
		this.Menge_VNumberField.Size = new System.Drawing.Size(140, 21);
		this.Menge_VNumberField.TabIndex = 2;
		this.Menge_VNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.Menge_VNumberField.TextChanged += new System.EventHandler(this.Menge_VNumberFieldChange);
		// 
		// Date_VDateField
		// 
		this.Date_VDateField.Location = new System.Drawing.Point(122, 51);
		this.Date_VDateField.Name = "Date_VDateField";
		this.Date_VDateField.Required = true;
		this.Date_VDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.Date_VDateField.Size = new System.Drawing.Size(140, 21);
		this.Date_VDateField.TabIndex = 0;
		this.Date_VDateField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.Date_VDateField.TextChanged += new System.EventHandler(this.Date_VDateFieldChange);
		// 
		// VPanel1
		// 
		this.VPanel1.Controls.Add(this.edit_VLabel);
		this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.VPanel1.Location = new System.Drawing.Point(0, 0);
		this.VPanel1.Name = "VPanel1";
		this.VPanel1.ShouldTranslate = true;
		this.VPanel1.Size = new System.Drawing.Size(799, 29);
		this.VPanel1.TabIndex = 20;
		this.VPanel1.Text = null;
		// 
		// edit_VLabel
		// 
		this.edit_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.edit_VLabel.AutoTruncate = true;
		this.edit_VLabel.BackColor = System.Drawing.Color.Transparent;
		this.edit_VLabel.CheckBox = null;
		this.edit_VLabel.FocusControl = null;
		this.edit_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.edit_VLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.edit_VLabel.Location = new System.Drawing.Point(8, 8);
		this.edit_VLabel.Margin = new System.Windows.Forms.Padding(0);
		this.edit_VLabel.Name = "edit_VLabel";
		this.edit_VLabel.Size = new System.Drawing.Size(139, 13);
		this.edit_VLabel.TabIndex = 1;
		this.edit_VLabel.Text = "Datensatz zur Bearbeitung:";
		// 
		// VPanel2
		// 
		this.VPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.VPanel2.Location = new System.Drawing.Point(0, 610);
		this.VPanel2.Name = "VPanel2";
		this.VPanel2.ShouldTranslate = true;
		this.VPanel2.Size = new System.Drawing.Size(799, 29);
		this.VPanel2.TabIndex = 21;
		this.VPanel2.Text = null;
		// 
		// CCFromVEditPanel
		// 
		this.CCFromVEditPanel.Bitmap = null;
		this.CCFromVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CCFromVEditPanel.Location = new System.Drawing.Point(468, 74);
		this.CCFromVEditPanel.MaxLength = 32767;
		this.CCFromVEditPanel.Name = "CCFromVEditPanel";
		this.CCFromVEditPanel.Required = true;
		this.CCFromVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CCFromVEditPanel.Size = new System.Drawing.Size(121, 21);
		this.CCFromVEditPanel.TabIndex = 7;
		this.CCFromVEditPanel.OnPanelExit += new PanelExitEventHandler(this.CCFromVEditPanelPanelExit);
		this.CCFromVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CCFromVEditPanelButtonClick);
		this.CCFromVEditPanel.OnEditChange += new ChangeEventHandler(this.CCFromVEditPanel_OnEditChange);
		// 
		// CCToVEditPanel
		// 
		this.CCToVEditPanel.Bitmap = null;
		this.CCToVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CCToVEditPanel.Location = new System.Drawing.Point(468, 100);
		this.CCToVEditPanel.MaxLength = 32767;
		this.CCToVEditPanel.Name = "CCToVEditPanel";
		this.CCToVEditPanel.Required = true;
		this.CCToVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CCToVEditPanel.Size = new System.Drawing.Size(121, 21);
		this.CCToVEditPanel.TabIndex = 8;
		this.CCToVEditPanel.OnPanelExit += new PanelExitEventHandler(this.CCToVEditPanelPanelExit);
		this.CCToVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CCToVEditPanelButtonClick);
		this.CCToVEditPanel.OnEditChange += new ChangeEventHandler(this.CCToVEditPanel_OnEditChange);
		// 
		// CostUnitVEditPanel
		// 
		this.CostUnitVEditPanel.Bitmap = null;
		this.CostUnitVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CostUnitVEditPanel.Location = new System.Drawing.Point(468, 126);
		this.CostUnitVEditPanel.MaxLength = 32767;
		this.CostUnitVEditPanel.Name = "CostUnitVEditPanel";
		this.CostUnitVEditPanel.Required = true;
		this.CostUnitVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CostUnitVEditPanel.Size = new System.Drawing.Size(121, 21);
		this.CostUnitVEditPanel.TabIndex = 9;
		this.CostUnitVEditPanel.OnPanelExit += new PanelExitEventHandler(this.CostUnitVEditPanelPanelExit);
		this.CostUnitVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CostUnitVEditPanelButtonClick);
		this.CostUnitVEditPanel.OnEditChange += new ChangeEventHandler(this.CostUnitVEditPanel_OnEditChange);
		// 
		// ReferenceNumberVEdit
		// 
		this.ReferenceNumberVEdit.Location = new System.Drawing.Point(123, 124);
		this.ReferenceNumberVEdit.Name = "ReferenceNumberVEdit";
		this.ReferenceNumberVEdit.Required = true;
		this.ReferenceNumberVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.ReferenceNumberVEdit.Size = new System.Drawing.Size(140, 21);
		this.ReferenceNumberVEdit.TabIndex = 3;
		this.ReferenceNumberVEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.ReferenceNumberVEdit.TextChanged += new System.EventHandler(this.ReferenceNumberVEditChange);
		this.ReferenceNumberVEdit.Leave += new System.EventHandler(this.ReferenceNumberVEditExit);
		// 
		// DescriptionVEdit
		// 
		this.DescriptionVEdit.Location = new System.Drawing.Point(123, 172);
		this.DescriptionVEdit.Name = "DescriptionVEdit";
		this.DescriptionVEdit.Required = false;
		this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.DescriptionVEdit.Size = new System.Drawing.Size(140, 21);
		this.DescriptionVEdit.TabIndex = 5;
		this.DescriptionVEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.DescriptionVEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// CostingAreaVComboBox
		// 
		this.CostingAreaVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		this.CostingAreaVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		this.CostingAreaVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		this.CostingAreaVComboBox.Delimiter = '|';
		this.CostingAreaVComboBox.DropDownColumns = 1;
		this.CostingAreaVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.CostingAreaVComboBox.ItemHeight = 13;
		this.CostingAreaVComboBox.ItemIndex = -1;
		this.CostingAreaVComboBox.LicenseCode = null;
		this.CostingAreaVComboBox.Location = new System.Drawing.Point(470, 197);
		this.CostingAreaVComboBox.Name = "CostingAreaVComboBox";
		this.CostingAreaVComboBox.Required = false;
		this.CostingAreaVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CostingAreaVComboBox.Size = new System.Drawing.Size(185, 21);
		this.CostingAreaVComboBox.TabIndex = 15;
		this.CostingAreaVComboBox.VItems = null;
		this.CostingAreaVComboBox.SelectionChangeCommitted += new System.EventHandler(this.CostingAreaVComboBoxChange);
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
		this.PlanVariantVComboBox.Location = new System.Drawing.Point(470, 224);
		this.PlanVariantVComboBox.Name = "PlanVariantVComboBox";
		this.PlanVariantVComboBox.Required = false;
		this.PlanVariantVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.PlanVariantVComboBox.Size = new System.Drawing.Size(185, 21);
		this.PlanVariantVComboBox.TabIndex = 16;
		this.PlanVariantVComboBox.VItems = null;
		this.PlanVariantVComboBox.SelectionChangeCommitted += new System.EventHandler(this.PlanVariantVComboBoxChange);
		// 
		// OrderNoVEdit
		// 
		this.OrderNoVEdit.Location = new System.Drawing.Point(123, 253);
		this.OrderNoVEdit.Name = "OrderNoVEdit";
		this.OrderNoVEdit.Required = false;
		this.OrderNoVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.OrderNoVEdit.Size = new System.Drawing.Size(140, 21);
		this.OrderNoVEdit.TabIndex = 11;
		this.OrderNoVEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.OrderNoVEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// SequenceNoVEdit
		// 
		this.SequenceNoVEdit.Location = new System.Drawing.Point(123, 148);
		this.SequenceNoVEdit.Name = "SequenceNoVEdit";
		this.SequenceNoVEdit.Required = true;
		this.SequenceNoVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.SequenceNoVEdit.Size = new System.Drawing.Size(140, 21);
		this.SequenceNoVEdit.TabIndex = 4;
		this.SequenceNoVEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.SequenceNoVEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		this.SequenceNoVEdit.Leave += new System.EventHandler(this.SequenceNoVEditExit);
		// 
		// InternalOrderVEdit
		// 
		this.InternalOrderVEdit.Location = new System.Drawing.Point(123, 229);
		this.InternalOrderVEdit.Name = "InternalOrderVEdit";
		this.InternalOrderVEdit.Required = false;
		this.InternalOrderVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.InternalOrderVEdit.Size = new System.Drawing.Size(140, 21);
		this.InternalOrderVEdit.TabIndex = 10;
		this.InternalOrderVEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.InternalOrderVEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// CustomerEditPanel
		// 
		this.CustomerEditPanel.Bitmap = null;
		this.CustomerEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CustomerEditPanel.Location = new System.Drawing.Point(470, 252);
		this.CustomerEditPanel.MaxLength = 32767;
		this.CustomerEditPanel.Name = "CustomerEditPanel";
		this.CustomerEditPanel.Required = false;
		this.CustomerEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CustomerEditPanel.Size = new System.Drawing.Size(185, 21);
		this.CustomerEditPanel.TabIndex = 17;
		this.CustomerEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CustomerEditPanelButtonClick);
		// 
		// ArticleEdit
		// 
		this.ArticleEdit.Location = new System.Drawing.Point(124, 276);
		this.ArticleEdit.Name = "ArticleEdit";
		this.ArticleEdit.Required = false;
		this.ArticleEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.ArticleEdit.Size = new System.Drawing.Size(140, 21);
		this.ArticleEdit.TabIndex = 12;
		this.ArticleEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.ArticleEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// ResourceEdit
		// 
		this.ResourceEdit.Location = new System.Drawing.Point(124, 300);
		this.ResourceEdit.Name = "ResourceEdit";
		this.ResourceEdit.Required = false;
		this.ResourceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.ResourceEdit.Size = new System.Drawing.Size(140, 21);
		this.ResourceEdit.TabIndex = 13;
		this.ResourceEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.ResourceEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// WorkstepEdit
		// 
		this.WorkstepEdit.Location = new System.Drawing.Point(124, 324);
		this.WorkstepEdit.Name = "WorkstepEdit";
		this.WorkstepEdit.Required = false;
		this.WorkstepEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.WorkstepEdit.Size = new System.Drawing.Size(140, 21);
		this.WorkstepEdit.TabIndex = 14;
		this.WorkstepEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.WorkstepEdit.TextChanged += new System.EventHandler(this.DescriptionVEditChange);
		// 
		// AnalysisFilterPanel1
		// 
		this.AnalysisFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.AnalysisFilterPanel1.Location = new System.Drawing.Point(126, 364);
		this.AnalysisFilterPanel1.Name = "AnalysisFilterPanel1";
		this.AnalysisFilterPanel1.Size = new System.Drawing.Size(385, 255);
		this.AnalysisFilterPanel1.TabIndex = 22;
		this.AnalysisFilterPanel1.OnChange += new OnChangePanelEvent(this.AnalysisFilterPanel1Change);
		// 
		// DocumentDateField
		// 
		this.DocumentDateField.Location = new System.Drawing.Point(122, 76);
		this.DocumentDateField.Name = "DocumentDateField";
		this.DocumentDateField.Required = false;
		this.DocumentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.DocumentDateField.Size = new System.Drawing.Size(140, 21);
		this.DocumentDateField.TabIndex = 1;
		this.DocumentDateField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.DocumentDateField.TextChanged += new System.EventHandler(this.Date_VDateFieldChange);
		// 
		// AlternateCostRateNumberField
		// 
		this.AlternateCostRateNumberField.DecimalPlaces = 2;
		this.AlternateCostRateNumberField.EmptyValueAllowed = false;
		this.AlternateCostRateNumberField.IntegerOnly = false;
		this.AlternateCostRateNumberField.Location = new System.Drawing.Point(470, 293);
		this.AlternateCostRateNumberField.MinDigits = 0;
		this.AlternateCostRateNumberField.Name = "AlternateCostRateNumberField";
		this.AlternateCostRateNumberField.PositiveValuesOnly = false;
		this.AlternateCostRateNumberField.Required = false;
		this.AlternateCostRateNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.AlternateCostRateNumberField.ShowThousandSeparator = true;
		this.AlternateCostRateNumberField.ShowZero = false;
		this.AlternateCostRateNumberField.Size = new System.Drawing.Size(140, 21);
		this.AlternateCostRateNumberField.TabIndex = 18;
		this.AlternateCostRateNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.AlternateCostRateNumberField.TextChanged += new System.EventHandler(this.Menge_VNumberFieldChange);
		// 
		// CostRateNumberField
		// 
		this.CostRateNumberField.DecimalPlaces = 0;
		this.CostRateNumberField.EmptyValueAllowed = false;
		this.CostRateNumberField.IntegerOnly = false;
		this.CostRateNumberField.Location = new System.Drawing.Point(470, 319);
		this.CostRateNumberField.MaxLength = 3;
		this.CostRateNumberField.MinDigits = 0;
		this.CostRateNumberField.Name = "CostRateNumberField";
		this.CostRateNumberField.PositiveValuesOnly = false;
		this.CostRateNumberField.Required = false;
		this.CostRateNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		this.CostRateNumberField.ShowThousandSeparator = true;
		this.CostRateNumberField.ShowZero = false;
		this.CostRateNumberField.Size = new System.Drawing.Size(140, 21);
		this.CostRateNumberField.TabIndex = 19;
		this.CostRateNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.CostRateNumberField.TextChanged += new System.EventHandler(this.Menge_VNumberFieldChange);
		// 
		// DetailTranslator
		// 
		this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
		this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.DetailTranslator.DifferentParent = null;
		this.DetailTranslator.Location = new System.Drawing.Point(2, 30);
		this.DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
		this.DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
		this.DetailTranslator.Module = "CostingQuantityActivityDetail";
		this.DetailTranslator.Name = "DetailTranslator";
		this.DetailTranslator.ParentControl = this;
		this.DetailTranslator.Size = new System.Drawing.Size(26, 26);
		this.DetailTranslator.TabIndex = 24;
		// 
		// TVCostingQuantityActivityDetailFrame
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.Quantity_VLabel);
		this.Controls.Add(this.VLabel1);
		this.Controls.Add(this.CostCentreFrom_VLabel);
		this.Controls.Add(this.CostCentreTo_VLabel);
		this.Controls.Add(this.CostUnit_VLabel);
		this.Controls.Add(this.VLabel2);
		this.Controls.Add(this.Description_VLabel);
		this.Controls.Add(this.PlanVariantVLabel);
		this.Controls.Add(this.CostingAreaVLabel);
		this.Controls.Add(this.OrderNoVLabel);
		this.Controls.Add(this.SequenceNoVLabel);
		this.Controls.Add(this.VLabel3);
		this.Controls.Add(this.VLabel4);
		this.Controls.Add(this.VLabel5);
		this.Controls.Add(this.VLabel6);
		this.Controls.Add(this.VLabel7);
		this.Controls.Add(this.VLabel8);
		this.Controls.Add(this.VLabel9);
		this.Controls.Add(this.VLabel10);
		this.Controls.Add(this.VLabel11);
		this.Controls.Add(this.QuantityValuationVLabel);
		this.Controls.Add(this.EvaluatedVLabel);
		this.Controls.Add(this.Menge_VNumberField);
		this.Controls.Add(this.Date_VDateField);
		this.Controls.Add(this.VPanel2);
		this.Controls.Add(this.CCFromVEditPanel);
		this.Controls.Add(this.CCToVEditPanel);
		this.Controls.Add(this.CostUnitVEditPanel);
		this.Controls.Add(this.ReferenceNumberVEdit);
		this.Controls.Add(this.DescriptionVEdit);
		this.Controls.Add(this.CostingAreaVComboBox);
		this.Controls.Add(this.PlanVariantVComboBox);
		this.Controls.Add(this.OrderNoVEdit);
		this.Controls.Add(this.SequenceNoVEdit);
		this.Controls.Add(this.InternalOrderVEdit);
		this.Controls.Add(this.CustomerEditPanel);
		this.Controls.Add(this.ArticleEdit);
		this.Controls.Add(this.ResourceEdit);
		this.Controls.Add(this.WorkstepEdit);
		this.Controls.Add(this.AnalysisFilterPanel1);
		this.Controls.Add(this.DocumentDateField);
		this.Controls.Add(this.AlternateCostRateNumberField);
		this.Controls.Add(this.CostRateNumberField);
		this.Controls.Add(this.QuantityValuationVCheckBox);
		this.Controls.Add(this.EvaluatedVCheckBox);
		this.Controls.Add(this.DetailTranslator);
		this.Controls.Add(this.VPanel1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Name = "TVCostingQuantityActivityDetailFrame";
		this.Size = new System.Drawing.Size(799, 639);
		this.VPanel1.ResumeLayout(false);
		this.VPanel1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

    }


    /// <summary>
    /// Requirement depends on the checkbox, so it is recomputed on every toggle.
    /// </summary>
    private void QuantityValuationVCheckBoxClick(object Sender, System.EventArgs e)
    {
      // Saving is enabled first, and the requirement recompute runs even with no state set.
      if (mState != null)
      {
        mState.EnableSave();
      }
      SetRequiredQuantityValuation();
    }

    /// <summary>
    /// Any change reported by the analysis filter panel only marks the record as saveable.
    /// </summary>
    private void AnalysisFilterPanel1Change(object Sender)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// The customer panel's only event is this button, which opens the selection with a dialog
    /// (true); it has no exit lookup.
    /// </summary>
    private void CustomerEditPanelButtonClick(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCustomer(true);
      }
    }

    /// <summary>
    /// Leaving either the sequence or the reference field runs the same SetRequired, so both
    /// highlights refresh together.
    /// </summary>
    private void SequenceNoVEditExit(object Sender, System.EventArgs e)
    {
      SetRequired();
    }

    /// <summary>
    /// Committed selections only; changes made from code do not raise SelectionChangeCommitted, so
    /// they do not enable saving.
    /// </summary>
    private void PlanVariantVComboBoxChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// The area change is passed to the state before saving is enabled.
    /// </summary>
    private void CostingAreaVComboBoxChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.AreaComboBoxChange();
        mState.EnableSave();
      }
    }

    /// <summary>
    /// Wired to the description field and to the six other plain text edits listed in
    /// InitializeComponent.
    /// </summary>
    private void DescriptionVEditChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// Runs on Leave, unlike ReferenceNumberVEditChange, which fires on each keystroke and only
    /// enables saving.
    /// </summary>
    private void ReferenceNumberVEditExit(object Sender, System.EventArgs e)
    {
      SetRequired();
    }

    private void ReferenceNumberVEditChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// The lookup runs without a dialog (false) before the requirement is recomputed, so the
    /// recompute sees the text after the lookup.
    /// </summary>
    private void CostUnitVEditPanelPanelExit(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostUnitFrom(false);
      }
      SetRequiredQuantityValuation();
    }

    /// <summary>
    /// The button opens the selection (true). The requirement is not recomputed here; that happens
    /// when the panel is exited.
    /// </summary>
    private void CostUnitVEditPanelButtonClick(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostUnitFrom(true);
      }
    }

    /// <summary>
    /// Same order as the cost unit exit: silent lookup (false), then recompute, so the requirement
    /// reflects the looked-up receiver text.
    /// </summary>
    private void CCToVEditPanelPanelExit(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostCentreTo(false);
      }
      SetRequiredQuantityValuation();
    }

    /// <summary>
    /// Opens the receiver cost centre selection; the requirement is recomputed when the panel is
    /// exited.
    /// </summary>
    private void CCToVEditPanelButtonClick(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostCentreTo(true);
      }
    }

    /// <summary>
    /// Silent sender lookup first, then recompute of all three cost-assignment requirements.
    /// </summary>
    private void CCFromVEditPanelPanelExit(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostCentreFrom(false);
      }
      SetRequiredQuantityValuation();
    }

    /// <summary>
    /// Opens the sender cost centre selection with a dialog (true).
    /// </summary>
    private void CCFromVEditPanelButtonClick(object Sender)
    {
      if (mState != null)
      {
        mState.SelectCostCentreFrom(true);
      }
    }

    /// <summary>
    /// Shared by Date_VDateField and DocumentDateField.
    /// </summary>
    private void Date_VDateFieldChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// Shared by the quantity field and both cost rate number fields.
    /// </summary>
    private void Menge_VNumberFieldChange(object Sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }
    #endregion Vom Windows Form Designer generierter Code

    /// <summary>
    /// Fires while typing in the sender panel; it only enables saving, because the requirement
    /// waits for the panel exit.
    /// </summary>
    private void CCFromVEditPanel_OnEditChange(object param0)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// Same as the sender: typing in the receiver panel only enables saving.
    /// </summary>
    private void CCToVEditPanel_OnEditChange(object param0)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    /// <summary>
    /// Typing in the cost unit panel only enables saving; CostUnitVEditPanelPanelExit does the
    /// lookup and the recompute.
    /// </summary>
    private void CostUnitVEditPanel_OnEditChange(object param0)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }
  }
}
