/*
 * A user control that lays out a report definition editor with three tabs. The Definition tab
 * holds the report name, message texts, print options and a sender address, the Notiz tab holds a
 * note memo, and the print tab holds the dates, passwords, filter panel and sort panel. The
 * control keeps no report data itself: once SetState supplies a state object, edits turn on
 * saving, tab switches update a tab-changed flag and the controller's actions, and date changes
 * rebuild the filter panel. Handlers that need the state skip their work while it is null.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using VarCom10;
using Burkovsky.Controls;

namespace VStatementOfEarningsReportPre
{
  public partial class TVStatementOfEarningsReportPreDetailFrame : System.Windows.Forms.UserControl

  {
    /// <summary>
    /// Fills the whole control and hosts PageControl1, which in turn fills it.
    /// </summary>
    public VarCom10.TVPanel Panel_Aligner;
    /// <summary>
    /// Top-docked 65-pixel strip on the print tab. The filter panel fills the space between this
    /// strip and the bottom-docked sort panel; the grid, combo box and checkbox placed here start
    /// hidden.
    /// </summary>
    public VarCom10.TVPanel VPanel1;
    public VarCom10.TVLabel ForEffectiveDateVLabel;
    public VarCom10.TVLabel ForValidDateVLabel;
    public VarCom10.TVLabel PasswordVLabel;
    public VarCom10.TVLabel Password1VLabel;
    public VarCom10.TVLabel CorrespondenceTextCodeVLabel;
    public VarCom10.TVLabel WithoutEMailShippedVLabel;
    /// <summary>
    /// Required date that the filter panel's Enter handler compares with the state's last filter
    /// effective date.
    /// </summary>
    public VarCom10.TVDateField ForEffectiveDateVDateField;
    public VarCom10.VStateGrid Grid;
    public VarCom10.TVEdit PasswordVEdit;
    public VarCom10.TVEdit Password1VEdit;
    public VarCom10.TVComboBox CorrespondenceTextCodeVComboBox;
    public VarCom10.TVCheckBox WithoutEMailShippedVCheckBox;
    /// <summary>
    /// Required date that is checked both when the filter panel is entered and when this field is
    /// left.
    /// </summary>
    public VarCom10.TVDateField ForValidDateVDateField;
    public PComponents.TPReportFilterPanel PReportFilterPanel1;
    public PComponents.TPReportSortPanel PReportSortPanel1;
    public VarCom10.TTntActionList ActionList1;
    public VarCom10.TVTranslator VTranslator1;
    public VarCom10.TTntActionList SortingActionList;
    public VarCom10.TVLabel tvLabel1;
    public VarCom10.TVPageControl PageControl1;
    public System.Windows.Forms.TabPage DefinitionTabSheet;
    public VarCom10.TVLabel ReportNameVLabel;
    public VarCom10.TVLabel CreatedByVLabel;
    public VarCom10.TVEdit ReportNameVEdit;
    public VarCom10.TVEdit CreatedByVEdit;
    public System.Windows.Forms.TabPage NoteTabSheet;
    public VarCom10.TVLabel OnlyNetpayChangedPrintVLabel;
    public VarCom10.TVCheckBox OnlyNetpayChangedPrintVCheckBox;
    public VarCom10.TVLabel NetpayNullPrintVLabel;
    public VarCom10.TVCheckBox NetpayNullPrintVCheckBox;
    public VarCom10.TVLabel DifferentEmailAddressVLabel;
    public VarCom10.TVEdit DifferentEmailAddressVEdit;
    public VarCom10.TVLabel DiffNullPrintVLabel;
    public VarCom10.TVCheckBox DiffNullPrintVCheckBox;
    public VarCom10.TVLabel CorrectionRetiredEEVLabel;
    public VarCom10.TVCheckBox CorrectionRetiredEEVCheckBox;
    public VarCom10.TVLabel NoteVLabel;
    public VarCom10.TVMemo NoteVMemo;
    public System.Windows.Forms.TabPage ReportPrintTabSheet;
    public VarCom10.TVEdit Message1VEdit;
    public VarCom10.TVLabel Message3VLabel;
    public VarCom10.TVLabel Message2VLabel;
    public VarCom10.TVLabel Message1VLabel;
    public VarCom10.TVEdit Message3VEdit;
    public VarCom10.TVEdit Message2VEdit;
    public VarCom10.TTntActionList ActionList2;
    /// <summary>
    /// This is null until SetState is called. Handlers check it before use.
    /// </summary>
    protected StatementOfEarningsReportPreDetailState mState;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// InitializeComponent builds every control and wires all handlers, but mState stays null until
    /// SetState is called.
    /// </summary>
    public TVStatementOfEarningsReportPreDetailFrame()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
  
    }
    /// <summary>
    /// Handlers read mState at each event, so a later call redirects them to the new state
    /// immediately.
    /// </summary>
    public void SetState(StatementOfEarningsReportPreDetailState state)
    {
      this.mState = state;
    }



    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    private void DisposeComponents()
    {
      // Called only from Dispose(true).
      if( components != null )
      components.Dispose();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Layout is suspended and BeginInit is called before any property is set, and both are resumed
    /// at the end. Docking is therefore resolved once, after every child has been added.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVStatementOfEarningsReportPreDetailFrame));
      this.Panel_Aligner = new VarCom10.TVPanel();
      this.PageControl1 = new VarCom10.TVPageControl();
      this.ReportPrintTabSheet = new System.Windows.Forms.TabPage();
      this.PReportFilterPanel1 = new PComponents.TPReportFilterPanel();
      this.PReportSortPanel1 = new PComponents.TPReportSortPanel();
      this.VPanel1 = new VarCom10.TVPanel();
      this.ForEffectiveDateVLabel = new VarCom10.TVLabel();
      this.ForValidDateVLabel = new VarCom10.TVLabel();
      this.PasswordVLabel = new VarCom10.TVLabel();
      this.Password1VLabel = new VarCom10.TVLabel();
      this.CorrespondenceTextCodeVLabel = new VarCom10.TVLabel();
      this.WithoutEMailShippedVLabel = new VarCom10.TVLabel();
      this.WithoutEMailShippedVCheckBox = new VarCom10.TVCheckBox();
      this.ForEffectiveDateVDateField = new VarCom10.TVDateField();
      this.Grid = new VarCom10.VStateGrid();
      this.PasswordVEdit = new VarCom10.TVEdit();
      this.Password1VEdit = new VarCom10.TVEdit();
      this.CorrespondenceTextCodeVComboBox = new VarCom10.TVComboBox();
      this.ForValidDateVDateField = new VarCom10.TVDateField();
      this.DefinitionTabSheet = new System.Windows.Forms.TabPage();
      this.Message3VEdit = new VarCom10.TVEdit();
      this.Message2VEdit = new VarCom10.TVEdit();
      this.Message1VEdit = new VarCom10.TVEdit();
      this.Message3VLabel = new VarCom10.TVLabel();
      this.Message2VLabel = new VarCom10.TVLabel();
      this.Message1VLabel = new VarCom10.TVLabel();
      this.OnlyNetpayChangedPrintVLabel = new VarCom10.TVLabel();
      this.OnlyNetpayChangedPrintVCheckBox = new VarCom10.TVCheckBox();
      this.NetpayNullPrintVLabel = new VarCom10.TVLabel();
      this.NetpayNullPrintVCheckBox = new VarCom10.TVCheckBox();
      this.DifferentEmailAddressVLabel = new VarCom10.TVLabel();
      this.DifferentEmailAddressVEdit = new VarCom10.TVEdit();
      this.DiffNullPrintVLabel = new VarCom10.TVLabel();
      this.DiffNullPrintVCheckBox = new VarCom10.TVCheckBox();
      this.CorrectionRetiredEEVLabel = new VarCom10.TVLabel();
      this.CorrectionRetiredEEVCheckBox = new VarCom10.TVCheckBox();
      this.ReportNameVLabel = new VarCom10.TVLabel();
      this.CreatedByVLabel = new VarCom10.TVLabel();
      this.ReportNameVEdit = new VarCom10.TVEdit();
      this.CreatedByVEdit = new VarCom10.TVEdit();
      this.NoteTabSheet = new System.Windows.Forms.TabPage();
      this.NoteVLabel = new VarCom10.TVLabel();
      this.NoteVMemo = new VarCom10.TVMemo();
      this.ActionList1 = new VarCom10.TTntActionList(this.components);
      this.VTranslator1 = new VarCom10.TVTranslator();
      this.SortingActionList = new VarCom10.TTntActionList(this.components);
      this.ActionList2 = new VarCom10.TTntActionList(this.components);
      this.Panel_Aligner.SuspendLayout();
      this.PageControl1.SuspendLayout();
      this.ReportPrintTabSheet.SuspendLayout();
      this.VPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.DefinitionTabSheet.SuspendLayout();
      this.NoteTabSheet.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SortingActionList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).BeginInit();
      this.SuspendLayout();
      // 
      // Panel_Aligner
      // 
      this.ActionList1.SetAction(this.Panel_Aligner, null);
      this.ActionList2.SetAction(this.Panel_Aligner, null);
      this.SortingActionList.SetAction(this.Panel_Aligner, null);
      this.Panel_Aligner.Caption = null;
      this.Panel_Aligner.Controls.Add(this.PageControl1);
      this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
      this.Panel_Aligner.Name = "Panel_Aligner";
      this.Panel_Aligner.ShouldTranslate = true;
      this.Panel_Aligner.Size = new System.Drawing.Size(800, 650);
      this.Panel_Aligner.TabIndex = 0;
      this.Panel_Aligner.Text = null;
      // 
      // PageControl1
      // 
      this.PageControl1.ActivePage = this.DefinitionTabSheet;
      this.PageControl1.ActivePageIndex = 0;
      this.PageControl1.Controls.Add(this.DefinitionTabSheet);
      this.PageControl1.Controls.Add(this.NoteTabSheet);
      this.PageControl1.Controls.Add(this.ReportPrintTabSheet);
      this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PageControl1.Location = new System.Drawing.Point(0, 0);
      this.PageControl1.Name = "PageControl1";
      this.PageControl1.SelectedIndex = 0;
      this.PageControl1.Size = new System.Drawing.Size(800, 650);
      this.PageControl1.TabIndex = 3;
      this.PageControl1.SelectedIndexChanged += new System.EventHandler(this.PageControl1Change);
      this.PageControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.PageControl1_Selecting);
      // 
      // ReportPrintTabSheet
      // 
      this.ActionList1.SetAction(this.ReportPrintTabSheet, null);
      this.SortingActionList.SetAction(this.ReportPrintTabSheet, null);
      this.ActionList2.SetAction(this.ReportPrintTabSheet, null);
      this.ReportPrintTabSheet.BackColor = System.Drawing.SystemColors.Control;
      this.ReportPrintTabSheet.Controls.Add(this.PReportFilterPanel1);
      this.ReportPrintTabSheet.Controls.Add(this.PReportSortPanel1);
      this.ReportPrintTabSheet.Controls.Add(this.VPanel1);
      this.ReportPrintTabSheet.Location = new System.Drawing.Point(4, 22);
      this.ReportPrintTabSheet.Name = "ReportPrintTabSheet";
      this.ReportPrintTabSheet.Padding = new System.Windows.Forms.Padding(3);
      this.ReportPrintTabSheet.Size = new System.Drawing.Size(792, 624);
      this.ReportPrintTabSheet.TabIndex = 2;
      this.ReportPrintTabSheet.Text = "Report drucken";
      // 
      // PReportFilterPanel1
      // 
      this.PReportFilterPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PReportFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PReportFilterPanel1.Left0 = 0;
      this.PReportFilterPanel1.Location = new System.Drawing.Point(3, 68);
      this.PReportFilterPanel1.MinimumSize = new System.Drawing.Size(546, 220);
      this.PReportFilterPanel1.Name = "PReportFilterPanel1";
      this.PReportFilterPanel1.Size = new System.Drawing.Size(786, 353);
      this.PReportFilterPanel1.TabIndex = 1;
      this.PReportFilterPanel1.Width0 = 0;
      this.PReportFilterPanel1.OnChange += new System.EventHandler(this.PReportFilterPanel1Change);
      this.PReportFilterPanel1.Enter += new System.EventHandler(this.PReportFilterPanel1Enter);
      // 
      // PReportSortPanel1
      // 
      this.PReportSortPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PReportSortPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PReportSortPanel1.Left0 = 0;
      this.PReportSortPanel1.Location = new System.Drawing.Point(3, 421);
      this.PReportSortPanel1.MinimumSize = new System.Drawing.Size(546, 145);
      this.PReportSortPanel1.Name = "PReportSortPanel1";
      this.PReportSortPanel1.Size = new System.Drawing.Size(786, 200);
      this.PReportSortPanel1.TabIndex = 2;
      this.PReportSortPanel1.Width0 = 0;
      // 
      // VPanel1
      // 
      this.ActionList1.SetAction(this.VPanel1, null);
      this.ActionList2.SetAction(this.VPanel1, null);
      this.SortingActionList.SetAction(this.VPanel1, null);
      this.VPanel1.Caption = null;
      this.VPanel1.Controls.Add(this.ForEffectiveDateVLabel);
      this.VPanel1.Controls.Add(this.ForValidDateVLabel);
      this.VPanel1.Controls.Add(this.PasswordVLabel);
      this.VPanel1.Controls.Add(this.Password1VLabel);
      this.VPanel1.Controls.Add(this.CorrespondenceTextCodeVLabel);
      this.VPanel1.Controls.Add(this.WithoutEMailShippedVLabel);
      this.VPanel1.Controls.Add(this.ForEffectiveDateVDateField);
      this.VPanel1.Controls.Add(this.Grid);
      this.VPanel1.Controls.Add(this.PasswordVEdit);
      this.VPanel1.Controls.Add(this.Password1VEdit);
      this.VPanel1.Controls.Add(this.CorrespondenceTextCodeVComboBox);
      this.VPanel1.Controls.Add(this.WithoutEMailShippedVCheckBox);
      this.VPanel1.Controls.Add(this.ForValidDateVDateField);
      this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.VPanel1.Location = new System.Drawing.Point(3, 3);
      this.VPanel1.Name = "VPanel1";
      this.VPanel1.ShouldTranslate = true;
      this.VPanel1.Size = new System.Drawing.Size(786, 65);
      this.VPanel1.TabIndex = 0;
      this.VPanel1.Text = null;
      // 
      // ForEffectiveDateVLabel
      // 
      this.ForEffectiveDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ForEffectiveDateVLabel.AutoTruncate = false;
      this.ForEffectiveDateVLabel.BackColor = System.Drawing.Color.Transparent;
      this.ForEffectiveDateVLabel.CheckBox = null;
      this.ForEffectiveDateVLabel.FocusControl = null;
      this.ForEffectiveDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ForEffectiveDateVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ForEffectiveDateVLabel.Location = new System.Drawing.Point(260, 14);
      this.ForEffectiveDateVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.ForEffectiveDateVLabel.Name = "ForEffectiveDateVLabel";
      this.ForEffectiveDateVLabel.Size = new System.Drawing.Size(50, 13);
      this.ForEffectiveDateVLabel.TabIndex = 1;
      this.ForEffectiveDateVLabel.Text = "aus Sicht";
      this.ForEffectiveDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ForValidDateVLabel
      // 
      this.ForValidDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ForValidDateVLabel.AutoTruncate = false;
      this.ForValidDateVLabel.BackColor = System.Drawing.Color.Transparent;
      this.ForValidDateVLabel.CheckBox = null;
      this.ForValidDateVLabel.FocusControl = null;
      this.ForValidDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ForValidDateVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ForValidDateVLabel.Location = new System.Drawing.Point(96, 14);
      this.ForValidDateVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.ForValidDateVLabel.Name = "ForValidDateVLabel";
      this.ForValidDateVLabel.Size = new System.Drawing.Size(50, 13);
      this.ForValidDateVLabel.TabIndex = 2;
      this.ForValidDateVLabel.Text = "gültig für";
      this.ForValidDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // PasswordVLabel
      // 
      this.PasswordVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PasswordVLabel.AutoTruncate = false;
      this.PasswordVLabel.BackColor = System.Drawing.Color.Transparent;
      this.PasswordVLabel.CheckBox = null;
      this.PasswordVLabel.FocusControl = null;
      this.PasswordVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PasswordVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.PasswordVLabel.Location = new System.Drawing.Point(611, 14);
      this.PasswordVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.PasswordVLabel.Name = "PasswordVLabel";
      this.PasswordVLabel.Size = new System.Drawing.Size(51, 13);
      this.PasswordVLabel.TabIndex = 3;
      this.PasswordVLabel.Text = "Passwort";
      this.PasswordVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Password1VLabel
      // 
      this.Password1VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Password1VLabel.AutoTruncate = false;
      this.Password1VLabel.BackColor = System.Drawing.Color.Transparent;
      this.Password1VLabel.CheckBox = null;
      this.Password1VLabel.FocusControl = null;
      this.Password1VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Password1VLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Password1VLabel.Location = new System.Drawing.Point(542, 37);
      this.Password1VLabel.Margin = new System.Windows.Forms.Padding(0);
      this.Password1VLabel.Name = "Password1VLabel";
      this.Password1VLabel.Size = new System.Drawing.Size(120, 13);
      this.Password1VLabel.TabIndex = 4;
      this.Password1VLabel.Text = "Passwort Wiederholung";
      this.Password1VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // CorrespondenceTextCodeVLabel
      // 
      this.CorrespondenceTextCodeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.CorrespondenceTextCodeVLabel.AutoTruncate = false;
      this.CorrespondenceTextCodeVLabel.BackColor = System.Drawing.Color.Transparent;
      this.CorrespondenceTextCodeVLabel.CheckBox = null;
      this.CorrespondenceTextCodeVLabel.FocusControl = null;
      this.CorrespondenceTextCodeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CorrespondenceTextCodeVLabel.Location = new System.Drawing.Point(24, 142);
      this.CorrespondenceTextCodeVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.CorrespondenceTextCodeVLabel.Name = "CorrespondenceTextCodeVLabel";
      this.CorrespondenceTextCodeVLabel.Size = new System.Drawing.Size(122, 13);
      this.CorrespondenceTextCodeVLabel.TabIndex = 6;
      this.CorrespondenceTextCodeVLabel.Text = "Korrespondenztextcode";
      this.CorrespondenceTextCodeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.CorrespondenceTextCodeVLabel.Visible = false;
      // 
      // WithoutEMailShippedVLabel
      // 
      this.WithoutEMailShippedVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.WithoutEMailShippedVLabel.AutoTruncate = false;
      this.WithoutEMailShippedVLabel.BackColor = System.Drawing.Color.Transparent;
      this.WithoutEMailShippedVLabel.CheckBox = this.WithoutEMailShippedVCheckBox;
      this.WithoutEMailShippedVLabel.FocusControl = null;
      this.WithoutEMailShippedVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.WithoutEMailShippedVLabel.Location = new System.Drawing.Point(58, 166);
      this.WithoutEMailShippedVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.WithoutEMailShippedVLabel.Name = "WithoutEMailShippedVLabel";
      this.WithoutEMailShippedVLabel.Size = new System.Drawing.Size(267, 13);
      this.WithoutEMailShippedVLabel.TabIndex = 7;
      this.WithoutEMailShippedVLabel.Text = "Druck ohne per E-Mail versendete Verdienstnachweise";
      this.WithoutEMailShippedVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.WithoutEMailShippedVLabel.Visible = false;
      // 
      // WithoutEMailShippedVCheckBox
      // 
      this.ActionList2.SetAction(this.WithoutEMailShippedVCheckBox, null);
      this.SortingActionList.SetAction(this.WithoutEMailShippedVCheckBox, null);
      this.ActionList1.SetAction(this.WithoutEMailShippedVCheckBox, null);
      this.WithoutEMailShippedVCheckBox.Checked = true;
      this.WithoutEMailShippedVCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.WithoutEMailShippedVCheckBox.Location = new System.Drawing.Point(329, 164);
      this.WithoutEMailShippedVCheckBox.Name = "WithoutEMailShippedVCheckBox";
      this.WithoutEMailShippedVCheckBox.Size = new System.Drawing.Size(17, 17);
      this.WithoutEMailShippedVCheckBox.TabIndex = 12;
      this.WithoutEMailShippedVCheckBox.Visible = false;
      this.WithoutEMailShippedVCheckBox.VLabel = this.WithoutEMailShippedVLabel;
      // 
      // ForEffectiveDateVDateField
      // 
      this.ForEffectiveDateVDateField.Location = new System.Drawing.Point(314, 10);
      this.ForEffectiveDateVDateField.Name = "ForEffectiveDateVDateField";
      this.ForEffectiveDateVDateField.Required = true;
      this.ForEffectiveDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.ForEffectiveDateVDateField.Size = new System.Drawing.Size(65, 21);
      this.ForEffectiveDateVDateField.TabIndex = 1;
      // 
      // Grid
      // 
      this.Grid.AdditionalExcelInfo = null;
      this.Grid.AdvanceOnEnter = true;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
      this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EditorMode = false;
      this.Grid.FixedCols = 0;
      this.Grid.GridImages = null;
      this.Grid.Location = new System.Drawing.Point(16, 180);
      this.Grid.Name = "Grid";
      this.Grid.RowsCount = 0;
      this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.RowTemplate.Height = 21;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid.ShowMaxMinDate = false;
      this.Grid.ShowZero = false;
      this.Grid.Size = new System.Drawing.Size(89, 49);
      this.Grid.TabIndex = 9;
      this.Grid.VFixedColumns = 0;
      this.Grid.Visible = false;
      this.Grid.VRowSelection = false;
      // 
      // PasswordVEdit
      // 
      this.PasswordVEdit.Location = new System.Drawing.Point(666, 10);
      this.PasswordVEdit.Name = "PasswordVEdit";
      this.PasswordVEdit.PasswordChar = '*';
      this.PasswordVEdit.Required = false;
      this.PasswordVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.PasswordVEdit.Size = new System.Drawing.Size(121, 21);
      this.PasswordVEdit.TabIndex = 9;
      // 
      // Password1VEdit
      // 
      this.Password1VEdit.Location = new System.Drawing.Point(666, 33);
      this.Password1VEdit.Name = "Password1VEdit";
      this.Password1VEdit.PasswordChar = '*';
      this.Password1VEdit.Required = false;
      this.Password1VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.Password1VEdit.Size = new System.Drawing.Size(121, 21);
      this.Password1VEdit.TabIndex = 10;
      // 
      // CorrespondenceTextCodeVComboBox
      // 
      this.CorrespondenceTextCodeVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
      this.CorrespondenceTextCodeVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.CorrespondenceTextCodeVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.CorrespondenceTextCodeVComboBox.Delimiter = '|';
      this.CorrespondenceTextCodeVComboBox.DropDownColumns = 1;
      this.CorrespondenceTextCodeVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CorrespondenceTextCodeVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CorrespondenceTextCodeVComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
      this.CorrespondenceTextCodeVComboBox.ItemHeight = 13;
      this.CorrespondenceTextCodeVComboBox.ItemIndex = -1;
      this.CorrespondenceTextCodeVComboBox.LicenseCode = null;
      this.CorrespondenceTextCodeVComboBox.Location = new System.Drawing.Point(150, 138);
      this.CorrespondenceTextCodeVComboBox.Name = "CorrespondenceTextCodeVComboBox";
      this.CorrespondenceTextCodeVComboBox.OldIndex = 0;
      this.CorrespondenceTextCodeVComboBox.Required = false;
      this.CorrespondenceTextCodeVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.CorrespondenceTextCodeVComboBox.Size = new System.Drawing.Size(193, 21);
      this.CorrespondenceTextCodeVComboBox.TabIndex = 11;
      this.CorrespondenceTextCodeVComboBox.Visible = false;
      this.CorrespondenceTextCodeVComboBox.VItems = null;
      // 
      // ForValidDateVDateField
      // 
      this.ForValidDateVDateField.Location = new System.Drawing.Point(150, 10);
      this.ForValidDateVDateField.Name = "ForValidDateVDateField";
      this.ForValidDateVDateField.Required = true;
      this.ForValidDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.ForValidDateVDateField.Size = new System.Drawing.Size(65, 21);
      this.ForValidDateVDateField.TabIndex = 0;
      this.ForValidDateVDateField.Leave += new System.EventHandler(this.ForValidDateVDateFieldVOnExit);
      // 
      // DefinitionTabSheet
      // 
      this.ActionList1.SetAction(this.DefinitionTabSheet, null);
      this.SortingActionList.SetAction(this.DefinitionTabSheet, null);
      this.ActionList2.SetAction(this.DefinitionTabSheet, null);
      this.DefinitionTabSheet.BackColor = System.Drawing.SystemColors.Control;
      this.DefinitionTabSheet.Controls.Add(this.Message3VEdit);
      this.DefinitionTabSheet.Controls.Add(this.Message2VEdit);
      this.DefinitionTabSheet.Controls.Add(this.Message1VEdit);
      this.DefinitionTabSheet.Controls.Add(this.Message3VLabel);
      this.DefinitionTabSheet.Controls.Add(this.Message2VLabel);
      this.DefinitionTabSheet.Controls.Add(this.Message1VLabel);
      this.DefinitionTabSheet.Controls.Add(this.OnlyNetpayChangedPrintVLabel);
      this.DefinitionTabSheet.Controls.Add(this.OnlyNetpayChangedPrintVCheckBox);
      this.DefinitionTabSheet.Controls.Add(this.NetpayNullPrintVLabel);
      this.DefinitionTabSheet.Controls.Add(this.NetpayNullPrintVCheckBox);
      this.DefinitionTabSheet.Controls.Add(this.DifferentEmailAddressVLabel);
      this.DefinitionTabSheet.Controls.Add(this.DifferentEmailAddressVEdit);
      this.DefinitionTabSheet.Controls.Add(this.DiffNullPrintVLabel);
      this.DefinitionTabSheet.Controls.Add(this.DiffNullPrintVCheckBox);
      this.DefinitionTabSheet.Controls.Add(this.CorrectionRetiredEEVLabel);
      this.DefinitionTabSheet.Controls.Add(this.CorrectionRetiredEEVCheckBox);
      this.DefinitionTabSheet.Controls.Add(this.ReportNameVLabel);
      this.DefinitionTabSheet.Controls.Add(this.CreatedByVLabel);
      this.DefinitionTabSheet.Controls.Add(this.ReportNameVEdit);
      this.DefinitionTabSheet.Controls.Add(this.CreatedByVEdit);
      this.DefinitionTabSheet.Location = new System.Drawing.Point(4, 22);
      this.DefinitionTabSheet.Name = "DefinitionTabSheet";
      this.DefinitionTabSheet.Padding = new System.Windows.Forms.Padding(3);
      this.DefinitionTabSheet.Size = new System.Drawing.Size(792, 624);
      this.DefinitionTabSheet.TabIndex = 0;
      this.DefinitionTabSheet.Text = "Definition";
      // 
      // Message3VEdit
      // 
      this.Message3VEdit.Location = new System.Drawing.Point(150, 186);
      this.Message3VEdit.Name = "Message3VEdit";
      this.Message3VEdit.Required = false;
      this.Message3VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.Message3VEdit.Size = new System.Drawing.Size(594, 21);
      this.Message3VEdit.TabIndex = 44;
      this.Message3VEdit.TextChanged += new System.EventHandler(this.Change);
      // 
      // Message2VEdit
      // 
      this.Message2VEdit.Location = new System.Drawing.Point(150, 162);
      this.Message2VEdit.Name = "Message2VEdit";
      this.Message2VEdit.Required = false;
      this.Message2VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.Message2VEdit.Size = new System.Drawing.Size(594, 21);
      this.Message2VEdit.TabIndex = 43;
      this.Message2VEdit.TextChanged += new System.EventHandler(this.Change);
      // 
      // Message1VEdit
      // 
      this.Message1VEdit.Location = new System.Drawing.Point(150, 138);
      this.Message1VEdit.Name = "Message1VEdit";
      this.Message1VEdit.Required = false;
      this.Message1VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.Message1VEdit.Size = new System.Drawing.Size(594, 21);
      this.Message1VEdit.TabIndex = 42;
      this.Message1VEdit.TextChanged += new System.EventHandler(this.Change);
      // 
      // Message3VLabel
      // 
      this.Message3VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Message3VLabel.AutoTruncate = false;
      this.Message3VLabel.BackColor = System.Drawing.Color.Transparent;
      this.Message3VLabel.CheckBox = null;
      this.Message3VLabel.FocusControl = null;
      this.Message3VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Message3VLabel.Location = new System.Drawing.Point(59, 190);
      this.Message3VLabel.Margin = new System.Windows.Forms.Padding(0);
      this.Message3VLabel.Name = "Message3VLabel";
      this.Message3VLabel.Size = new System.Drawing.Size(87, 13);
      this.Message3VLabel.TabIndex = 41;
      this.Message3VLabel.Text = "Mitteilungstext 3";
      this.Message3VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Message2VLabel
      // 
      this.Message2VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Message2VLabel.AutoTruncate = false;
      this.Message2VLabel.BackColor = System.Drawing.Color.Transparent;
      this.Message2VLabel.CheckBox = null;
      this.Message2VLabel.FocusControl = null;
      this.Message2VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Message2VLabel.Location = new System.Drawing.Point(59, 166);
      this.Message2VLabel.Margin = new System.Windows.Forms.Padding(0);
      this.Message2VLabel.Name = "Message2VLabel";
      this.Message2VLabel.Size = new System.Drawing.Size(87, 13);
      this.Message2VLabel.TabIndex = 40;
      this.Message2VLabel.Text = "Mitteilungstext 2";
      this.Message2VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Message1VLabel
      // 
      this.Message1VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Message1VLabel.AutoTruncate = false;
      this.Message1VLabel.BackColor = System.Drawing.Color.Transparent;
      this.Message1VLabel.CheckBox = null;
      this.Message1VLabel.FocusControl = null;
      this.Message1VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Message1VLabel.Location = new System.Drawing.Point(59, 141);
      this.Message1VLabel.Margin = new System.Windows.Forms.Padding(0);
      this.Message1VLabel.Name = "Message1VLabel";
      this.Message1VLabel.Size = new System.Drawing.Size(87, 13);
      this.Message1VLabel.TabIndex = 39;
      this.Message1VLabel.Text = "Mitteilungstext 1";
      this.Message1VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // OnlyNetpayChangedPrintVLabel
      // 
      this.OnlyNetpayChangedPrintVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.OnlyNetpayChangedPrintVLabel.AutoTruncate = false;
      this.OnlyNetpayChangedPrintVLabel.BackColor = System.Drawing.Color.Transparent;
      this.OnlyNetpayChangedPrintVLabel.CheckBox = this.OnlyNetpayChangedPrintVCheckBox;
      this.OnlyNetpayChangedPrintVLabel.FocusControl = null;
      this.OnlyNetpayChangedPrintVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OnlyNetpayChangedPrintVLabel.Location = new System.Drawing.Point(230, 78);
      this.OnlyNetpayChangedPrintVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.OnlyNetpayChangedPrintVLabel.Name = "OnlyNetpayChangedPrintVLabel";
      this.OnlyNetpayChangedPrintVLabel.Size = new System.Drawing.Size(343, 13);
      this.OnlyNetpayChangedPrintVLabel.TabIndex = 38;
      this.OnlyNetpayChangedPrintVLabel.Text = "nur bei Änderung des Auszahlungsbetrages gegenüber dem Vormonat";
      this.OnlyNetpayChangedPrintVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // OnlyNetpayChangedPrintVCheckBox
      // 
      this.ActionList2.SetAction(this.OnlyNetpayChangedPrintVCheckBox, null);
      this.SortingActionList.SetAction(this.OnlyNetpayChangedPrintVCheckBox, null);
      this.ActionList1.SetAction(this.OnlyNetpayChangedPrintVCheckBox, null);
      this.OnlyNetpayChangedPrintVCheckBox.Location = new System.Drawing.Point(577, 76);
      this.OnlyNetpayChangedPrintVCheckBox.Name = "OnlyNetpayChangedPrintVCheckBox";
      this.OnlyNetpayChangedPrintVCheckBox.Size = new System.Drawing.Size(17, 17);
      this.OnlyNetpayChangedPrintVCheckBox.TabIndex = 33;
      this.OnlyNetpayChangedPrintVCheckBox.VLabel = this.OnlyNetpayChangedPrintVLabel;
      this.OnlyNetpayChangedPrintVCheckBox.CheckedChanged += new System.EventHandler(this.Change);
      // 
      // NetpayNullPrintVLabel
      // 
      this.NetpayNullPrintVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.NetpayNullPrintVLabel.AutoTruncate = false;
      this.NetpayNullPrintVLabel.BackColor = System.Drawing.Color.Transparent;
      this.NetpayNullPrintVLabel.CheckBox = this.NetpayNullPrintVCheckBox;
      this.NetpayNullPrintVLabel.FocusControl = null;
      this.NetpayNullPrintVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NetpayNullPrintVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.NetpayNullPrintVLabel.Location = new System.Drawing.Point(27, 55);
      this.NetpayNullPrintVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.NetpayNullPrintVLabel.Name = "NetpayNullPrintVLabel";
      this.NetpayNullPrintVLabel.Size = new System.Drawing.Size(119, 13);
      this.NetpayNullPrintVLabel.TabIndex = 37;
      this.NetpayNullPrintVLabel.Text = "Auszahlungsbetrag Null";
      this.NetpayNullPrintVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // NetpayNullPrintVCheckBox
      // 
      this.ActionList2.SetAction(this.NetpayNullPrintVCheckBox, null);
      this.SortingActionList.SetAction(this.NetpayNullPrintVCheckBox, null);
      this.ActionList1.SetAction(this.NetpayNullPrintVCheckBox, null);
      this.NetpayNullPrintVCheckBox.Location = new System.Drawing.Point(150, 53);
      this.NetpayNullPrintVCheckBox.Name = "NetpayNullPrintVCheckBox";
      this.NetpayNullPrintVCheckBox.Size = new System.Drawing.Size(17, 17);
      this.NetpayNullPrintVCheckBox.TabIndex = 29;
      this.NetpayNullPrintVCheckBox.VLabel = this.NetpayNullPrintVLabel;
      this.NetpayNullPrintVCheckBox.CheckedChanged += new System.EventHandler(this.Change);
      // 
      // DifferentEmailAddressVLabel
      // 
      this.DifferentEmailAddressVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DifferentEmailAddressVLabel.AutoTruncate = false;
      this.DifferentEmailAddressVLabel.BackColor = System.Drawing.Color.Transparent;
      this.DifferentEmailAddressVLabel.CheckBox = null;
      this.DifferentEmailAddressVLabel.FocusControl = null;
      this.DifferentEmailAddressVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DifferentEmailAddressVLabel.Location = new System.Drawing.Point(182, 101);
      this.DifferentEmailAddressVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.DifferentEmailAddressVLabel.Name = "DifferentEmailAddressVLabel";
      this.DifferentEmailAddressVLabel.Size = new System.Drawing.Size(155, 13);
      this.DifferentEmailAddressVLabel.TabIndex = 36;
      this.DifferentEmailAddressVLabel.Text = "abweichender E-Mail-Absender";
      this.DifferentEmailAddressVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // DifferentEmailAddressVEdit
      // 
      this.DifferentEmailAddressVEdit.Location = new System.Drawing.Point(341, 97);
      this.DifferentEmailAddressVEdit.Name = "DifferentEmailAddressVEdit";
      this.DifferentEmailAddressVEdit.Required = false;
      this.DifferentEmailAddressVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.DifferentEmailAddressVEdit.Size = new System.Drawing.Size(403, 21);
      this.DifferentEmailAddressVEdit.TabIndex = 35;
      this.DifferentEmailAddressVEdit.TextChanged += new System.EventHandler(this.Change);
      // 
      // DiffNullPrintVLabel
      // 
      this.DiffNullPrintVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DiffNullPrintVLabel.AutoTruncate = false;
      this.DiffNullPrintVLabel.BackColor = System.Drawing.Color.Transparent;
      this.DiffNullPrintVLabel.CheckBox = this.DiffNullPrintVCheckBox;
      this.DiffNullPrintVLabel.FocusControl = null;
      this.DiffNullPrintVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DiffNullPrintVLabel.Location = new System.Drawing.Point(428, 55);
      this.DiffNullPrintVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.DiffNullPrintVLabel.Name = "DiffNullPrintVLabel";
      this.DiffNullPrintVLabel.Size = new System.Drawing.Size(145, 13);
      this.DiffNullPrintVLabel.TabIndex = 30;
      this.DiffNullPrintVLabel.Text = "Korrektur trotz Differenz Null";
      this.DiffNullPrintVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // DiffNullPrintVCheckBox
      // 
      this.ActionList2.SetAction(this.DiffNullPrintVCheckBox, null);
      this.SortingActionList.SetAction(this.DiffNullPrintVCheckBox, null);
      this.ActionList1.SetAction(this.DiffNullPrintVCheckBox, null);
      this.DiffNullPrintVCheckBox.AutoSize = true;
      this.DiffNullPrintVCheckBox.Location = new System.Drawing.Point(577, 54);
      this.DiffNullPrintVCheckBox.Name = "DiffNullPrintVCheckBox";
      this.DiffNullPrintVCheckBox.Size = new System.Drawing.Size(15, 14);
      this.DiffNullPrintVCheckBox.TabIndex = 32;
      this.DiffNullPrintVCheckBox.UseVisualStyleBackColor = true;
      this.DiffNullPrintVCheckBox.VLabel = this.DiffNullPrintVLabel;
      this.DiffNullPrintVCheckBox.CheckedChanged += new System.EventHandler(this.Change);
      // 
      // CorrectionRetiredEEVLabel
      // 
      this.CorrectionRetiredEEVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.CorrectionRetiredEEVLabel.AutoTruncate = false;
      this.CorrectionRetiredEEVLabel.BackColor = System.Drawing.Color.Transparent;
      this.CorrectionRetiredEEVLabel.CheckBox = this.CorrectionRetiredEEVCheckBox;
      this.CorrectionRetiredEEVLabel.FocusControl = null;
      this.CorrectionRetiredEEVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CorrectionRetiredEEVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.CorrectionRetiredEEVLabel.Location = new System.Drawing.Point(204, 55);
      this.CorrectionRetiredEEVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.CorrectionRetiredEEVLabel.Name = "CorrectionRetiredEEVLabel";
      this.CorrectionRetiredEEVLabel.Size = new System.Drawing.Size(133, 13);
      this.CorrectionRetiredEEVLabel.TabIndex = 34;
      this.CorrectionRetiredEEVLabel.Text = "Korrektur Ausgeschiedene";
      this.CorrectionRetiredEEVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // CorrectionRetiredEEVCheckBox
      // 
      this.ActionList2.SetAction(this.CorrectionRetiredEEVCheckBox, null);
      this.SortingActionList.SetAction(this.CorrectionRetiredEEVCheckBox, null);
      this.ActionList1.SetAction(this.CorrectionRetiredEEVCheckBox, null);
      this.CorrectionRetiredEEVCheckBox.Location = new System.Drawing.Point(341, 53);
      this.CorrectionRetiredEEVCheckBox.Name = "CorrectionRetiredEEVCheckBox";
      this.CorrectionRetiredEEVCheckBox.Size = new System.Drawing.Size(17, 17);
      this.CorrectionRetiredEEVCheckBox.TabIndex = 31;
      this.CorrectionRetiredEEVCheckBox.VLabel = this.CorrectionRetiredEEVLabel;
      this.CorrectionRetiredEEVCheckBox.CheckedChanged += new System.EventHandler(this.Change);
      // 
      // ReportNameVLabel
      // 
      this.ReportNameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ReportNameVLabel.AutoTruncate = false;
      this.ReportNameVLabel.BackColor = System.Drawing.Color.Transparent;
      this.ReportNameVLabel.CheckBox = null;
      this.ReportNameVLabel.FocusControl = null;
      this.ReportNameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ReportNameVLabel.Location = new System.Drawing.Point(76, 14);
      this.ReportNameVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.ReportNameVLabel.Name = "ReportNameVLabel";
      this.ReportNameVLabel.Size = new System.Drawing.Size(70, 13);
      this.ReportNameVLabel.TabIndex = 26;
      this.ReportNameVLabel.Text = "Report Name";
      this.ReportNameVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // CreatedByVLabel
      // 
      this.CreatedByVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.CreatedByVLabel.AutoTruncate = false;
      this.CreatedByVLabel.BackColor = System.Drawing.Color.Transparent;
      this.CreatedByVLabel.CheckBox = null;
      this.CreatedByVLabel.FocusControl = null;
      this.CreatedByVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CreatedByVLabel.Location = new System.Drawing.Point(489, 14);
      this.CreatedByVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.CreatedByVLabel.Name = "CreatedByVLabel";
      this.CreatedByVLabel.Size = new System.Drawing.Size(84, 13);
      this.CreatedByVLabel.TabIndex = 27;
      this.CreatedByVLabel.Text = "letzte Änderung";
      // 
      // ReportNameVEdit
      // 
      this.ReportNameVEdit.Location = new System.Drawing.Point(150, 10);
      this.ReportNameVEdit.Name = "ReportNameVEdit";
      this.ReportNameVEdit.Required = true;
      this.ReportNameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.ReportNameVEdit.Size = new System.Drawing.Size(300, 21);
      this.ReportNameVEdit.TabIndex = 25;
      this.ReportNameVEdit.TextChanged += new System.EventHandler(this.Change);
      // 
      // CreatedByVEdit
      // 
      this.CreatedByVEdit.Enabled = false;
      this.CreatedByVEdit.Location = new System.Drawing.Point(577, 10);
      this.CreatedByVEdit.Name = "CreatedByVEdit";
      this.CreatedByVEdit.Required = false;
      this.CreatedByVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.CreatedByVEdit.Size = new System.Drawing.Size(167, 21);
      this.CreatedByVEdit.TabIndex = 28;
      // 
      // NoteTabSheet
      // 
      this.ActionList1.SetAction(this.NoteTabSheet, null);
      this.SortingActionList.SetAction(this.NoteTabSheet, null);
      this.ActionList2.SetAction(this.NoteTabSheet, null);
      this.NoteTabSheet.BackColor = System.Drawing.SystemColors.Control;
      this.NoteTabSheet.Controls.Add(this.NoteVLabel);
      this.NoteTabSheet.Controls.Add(this.NoteVMemo);
      this.NoteTabSheet.Location = new System.Drawing.Point(4, 22);
      this.NoteTabSheet.Name = "NoteTabSheet";
      this.NoteTabSheet.Padding = new System.Windows.Forms.Padding(3);
      this.NoteTabSheet.Size = new System.Drawing.Size(792, 624);
      this.NoteTabSheet.TabIndex = 1;
      this.NoteTabSheet.Text = "Notiz";
      // 
      // NoteVLabel
      // 
      this.NoteVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.NoteVLabel.AutoTruncate = false;
      this.NoteVLabel.BackColor = System.Drawing.Color.Transparent;
      this.NoteVLabel.CheckBox = null;
      this.NoteVLabel.FocusControl = null;
      this.NoteVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NoteVLabel.Location = new System.Drawing.Point(79, 12);
      this.NoteVLabel.Margin = new System.Windows.Forms.Padding(0);
      this.NoteVLabel.Name = "NoteVLabel";
      this.NoteVLabel.Size = new System.Drawing.Size(31, 13);
      this.NoteVLabel.TabIndex = 1;
      this.NoteVLabel.Text = "Notiz";
      this.NoteVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // NoteVMemo
      // 
      this.NoteVMemo.Location = new System.Drawing.Point(113, 10);
      this.NoteVMemo.MaxLines = -1;
      this.NoteVMemo.Multiline = true;
      this.NoteVMemo.Name = "NoteVMemo";
      this.NoteVMemo.Required = false;
      this.NoteVMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      this.NoteVMemo.Size = new System.Drawing.Size(513, 112);
      this.NoteVMemo.TabIndex = 2;
      this.NoteVMemo.UseMaxDBSize = true;
      this.NoteVMemo.TextChanged += new System.EventHandler(this.Change);
      // 
      // ActionList1
      // 
      this.ActionList1.ActionImages = null;
      this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
      this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ActionList1.Location = new System.Drawing.Point(48, 40);
      this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.Name = "ActionList1";
      this.ActionList1.Size = new System.Drawing.Size(26, 26);
      this.ActionList1.TabIndex = 3;
      this.ActionList1.Visible = false;
      // 
      // VTranslator1
      // 
      this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
      this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.VTranslator1.DifferentParent = null;
      this.VTranslator1.Location = new System.Drawing.Point(16, 40);
      this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.Module = "PYStatementOfEarnings";
      this.VTranslator1.Name = "VTranslator1";
      this.VTranslator1.ParentControl = this;
      this.VTranslator1.Size = new System.Drawing.Size(26, 26);
      this.VTranslator1.TabIndex = 4;
      // 
      // SortingActionList
      // 
      this.SortingActionList.ActionImages = null;
      this.SortingActionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SortingActionList.BackgroundImage")));
      this.SortingActionList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.SortingActionList.Location = new System.Drawing.Point(40, 10);
      this.SortingActionList.MaximumSize = new System.Drawing.Size(26, 26);
      this.SortingActionList.MinimumSize = new System.Drawing.Size(26, 26);
      this.SortingActionList.Name = "SortingActionList";
      this.SortingActionList.Size = new System.Drawing.Size(26, 26);
      this.SortingActionList.TabIndex = 6;
      this.SortingActionList.Visible = false;
      // 
      // ActionList2
      // 
      this.ActionList2.ActionImages = null;
      this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
      this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ActionList2.Location = new System.Drawing.Point(10, 10);
      this.ActionList2.MaximumSize = new System.Drawing.Size(26, 26);
      this.ActionList2.MinimumSize = new System.Drawing.Size(26, 26);
      this.ActionList2.Name = "ActionList2";
      this.ActionList2.Size = new System.Drawing.Size(26, 26);
      this.ActionList2.TabIndex = 7;
      this.ActionList2.Visible = false;
      // 
      // TVStatementOfEarningsReportPreDetailFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Panel_Aligner);
      this.Controls.Add(this.ActionList1);
      this.Controls.Add(this.VTranslator1);
      this.Controls.Add(this.SortingActionList);
      this.Controls.Add(this.ActionList2);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TVStatementOfEarningsReportPreDetailFrame";
      this.Size = new System.Drawing.Size(800, 650);
      this.Load += new System.EventHandler(this.TVStatementOfEarningsReportPreDetailFrame_Load);
      this.Panel_Aligner.ResumeLayout(false);
      this.PageControl1.ResumeLayout(false);
      this.ReportPrintTabSheet.ResumeLayout(false);
      this.VPanel1.ResumeLayout(false);
      this.VPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.DefinitionTabSheet.ResumeLayout(false);
      this.DefinitionTabSheet.PerformLayout();
      this.NoteTabSheet.ResumeLayout(false);
      this.NoteTabSheet.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SortingActionList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// A filter change only refreshes which actions are available. It does not mark the report as
    /// needing a save.
    /// </summary>
    private void PReportFilterPanel1Change(object sender, System.EventArgs e)
    {
      if (mState != null)
      {
        // The controller is reached through the state's mController field.
        mState.mController.UpdateActions();
      }
    }

    /// <summary>
    /// This is the shared handler for every editable field on the definition and note tabs. Any
    /// edit enables saving, and edits made before SetState are ignored.
    /// </summary>
    private void Change(object sender, System.EventArgs e)
    {
      if (mState != null)
      {
        mState.EnableSave();
      }
    }

    private void TVStatementOfEarningsReportPreDetailFrame_Load(object sender, System.EventArgs e)
    {
      // The page control's original state is captured after designer setup, on first load.
      this.PageControl1.InitializeOriginalState();
    }

    private void PageControl1Change(object sender, System.EventArgs e)
    {
      // Entering the print tab starts at the valid date, since the filter panel depends on it.
      if (this.PageControl1.ActivePage == this.ReportPrintTabSheet)
      {
        // Focus moves even before SetState, since this step does not touch mState.
        this.ForValidDateVDateField.Focus();
      }
      if (mState != null)
      {
        // The flag is true whenever the newly active page is not the print tab.
        mState.SetTabChanged(this.PageControl1.ActivePage != this.ReportPrintTabSheet);
        // Runs after the flag is set, so the controller sees the value for the new page.
        mState.mController.UpdateActions();
      }
    }

    private void PageControl1_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
    {
      // Selecting fires before the switch, so ActivePage is still the page being left; the flag is
      // set true when leaving the print tab. PageControl1Change then overwrites it once the new
      // page is active.
      if (mState != null)
      {
        // Example: going from Definition to the print tab, this call sets false and
        // PageControl1Change also sets false. Going from the print tab to Notiz, both calls set
        // true.
        mState.SetTabChanged(this.PageControl1.ActivePage == this.ReportPrintTabSheet);
      }
    }

    private void PReportFilterPanel1Enter(object sender, System.EventArgs e)
    {
      if (mState != null)
      {
        // The filter panel is only checked when the tab-changed flag is false, so entering it
        // right after a page switch does not rebuild it.
        if (!mState.IsTabChanged())
        {
          // An empty valid date shows the no-date message and returns focus to that field, but the
          // date comparison below still runs.
          if (String.IsNullOrEmpty(this.ForValidDateVDateField.Text.Trim()))
          {
            mState.GetNoDateMessage();
            this.ForValidDateVDateField.Focus();
          }
          // The filter panel is rebuilt only when either entered date differs from the dates it
          // was last built for. Unchanged dates keep the user's current filter.
          if ((this.ForEffectiveDateVDateField.GetVDate() != mState.mFilterEffectiveDate) || (this.ForValidDateVDateField.GetVDate() != mState.mFilterValidDate))
          {
            mState.InitializePReportFilterPanel();
          }
        }
      }
    }

    /// <summary>
    /// Leaving the valid date rebuilds the filter panel for the new date.
    /// </summary>
    private void ForValidDateVDateFieldVOnExit(object sender, System.EventArgs e)
    {
      // Unlike the Enter handler, this ignores the effective date and the tab-changed flag. An
      // unchanged valid date leaves the panel and its current filter as they are.
      if (mState != null && this.ForValidDateVDateField.GetVDate() != mState.mFilterValidDate)
      {
        mState.InitializePReportFilterPanel();
      }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose( bool disposing )
    {
      // Components are released only on an explicit dispose. The base dispose still runs if
      // releasing them throws.
      if( disposing )
      {
        try
        {
          DisposeComponents();
        }
        finally
        {
          base.Dispose( disposing );
        }
      }
      else
      {
        // On the finalizer path the component container is left alone and only the base dispose
        // runs.
        base.Dispose( disposing );
      }
    }
  }
}
