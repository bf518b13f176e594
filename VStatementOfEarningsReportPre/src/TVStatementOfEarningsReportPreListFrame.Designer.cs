namespace VStatementOfEarningsReportPre
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Burkovsky.Controls;
  using VarCom10;

  /// <summary>
  ///	Summary description for TVStatementOfEarningsReportPreListFrame.
  ///	</summary>
  public class TVStatementOfEarningsReportPreListFrame : UserControl
  {


    #region Public Methods
    public void SetState( StatementOfEarningsReportPreListState state )
    {
      mState = state;
    }
    #endregion

    public TVStatementOfEarningsReportPreListFrame()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle Grid_DefaultCellStyle_3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVStatementOfEarningsReportPreListFrame));
      Panel_Aligner = new VarCom10.TVPanel();
      Grid = new VarCom10.VStateGrid();
      Grid_column_0 = new VarCom10.VDataGridEditColumn();
      Grid_column_1 = new VarCom10.VDataGridEditColumn();
      Grid_column_2 = new VarCom10.VDataGridEditColumn();
      TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
      New1 = new System.Windows.Forms.ToolStripMenuItem();
      Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      Delete1 = new System.Windows.Forms.ToolStripMenuItem();
      PageControl1 = new VarCom10.TVPageControl();
      TabSheet1 = new System.Windows.Forms.TabPage();
      ReportNameVLabel = new VarCom10.TVLabel();
      ReportNameVEdit = new VarCom10.TVEdit();
      sharedImageList11 = new VarCom10.SharedImageList1( components );
      BaseImageListSmall = sharedImageList11.NewImageList( components, sharedImageList11.GetSharedImageLists().BaseImageListSmall );
      ActionList1 = new VarCom10.TTntActionList( components );
      DeleteAction = new Burkovsky.Controls.TTntAction();
      DetailAction = new Burkovsky.Controls.TTntAction();
      NewAction = new Burkovsky.Controls.TTntAction();
      VTranslator1 = new VarCom10.TVTranslator();
      Panel_Aligner.SuspendLayout();
      ( ( System.ComponentModel.ISupportInitialize )( Grid ) ).BeginInit();
      TablePopupMenu.SuspendLayout();
      PageControl1.SuspendLayout();
      TabSheet1.SuspendLayout();
      ( ( System.ComponentModel.ISupportInitialize )( ActionList1 ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( VTranslator1 ) ).BeginInit();
      SuspendLayout();
      // 
      // Panel_Aligner
      // 
      ActionList1.SetAction( Panel_Aligner, null );
      Panel_Aligner.Caption = null;
      Panel_Aligner.Controls.Add( Grid );
      Panel_Aligner.Controls.Add( PageControl1 );
      Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      Panel_Aligner.Location = new System.Drawing.Point( 0, 0 );
      Panel_Aligner.Name = "Panel_Aligner";
      Panel_Aligner.ShouldTranslate = true;
      Panel_Aligner.Size = new System.Drawing.Size( 1096, 634 );
      Panel_Aligner.TabIndex = 0;
      Panel_Aligner.Text = null;
      // 
      // Grid
      // 
      Grid.AdditionalExcelInfo = null;
      Grid.AdvanceOnEnter = true;
      Grid_DefaultCellStyle_3.BackColor = System.Drawing.SystemColors.Info;
      Grid_DefaultCellStyle_3.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      Grid.AlternatingRowsDefaultCellStyle = Grid_DefaultCellStyle_3;
      Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      Grid.ColumnHidden = (( System.Collections.Specialized.StringCollection )( resources.GetObject( "Grid.ColumnHidden" ) ));
      Grid.ColumnHide = (( System.Collections.Specialized.StringCollection )( resources.GetObject( "Grid.ColumnHide" ) ));
      Grid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
      Grid_column_0,
      Grid_column_1,
      Grid_column_2} );
      Grid.ContextMenuStrip = TablePopupMenu;
      Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      Grid.EditorMode = false;
      Grid.FixedCols = 0;
      Grid.GridImages = null;
      Grid.Location = new System.Drawing.Point( 0, 65 );
      Grid.Name = "Grid";
      Grid.RowsCount = 1;
      Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      Grid.RowTemplate.Height = 21;
      Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      Grid.ShowMaxMinDate = false;
      Grid.ShowZero = false;
      Grid.Size = new System.Drawing.Size( 1096, 569 );
      Grid.TabIndex = 0;
      Grid.VFixedColumns = 0;
      Grid.VRowSelection = false;
      // 
      // Grid_column_0
      // 
      Grid_column_0.HeaderText = "Report Name";
      Grid_column_0.Name = "Grid_column_0";
      Grid_column_0.Width = 300;
      // 
      // Grid_column_1
      // 
      Grid_column_1.HeaderText = "letzte Änderung";
      Grid_column_1.Name = "Grid_column_1";
      Grid_column_1.Width = 200;
      // 
      // Grid_column_2
      // 
      Grid_column_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Grid_column_2.HeaderText = "Notiz";
      Grid_column_2.MinimumWidth = 50;
      Grid_column_2.Name = "Grid_column_2";
      // 
      // TablePopupMenu
      // 
      TablePopupMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
      New1,
      Detail1,
      Delete1} );
      TablePopupMenu.Name = "TablePopupMenu";
      TablePopupMenu.Size = new System.Drawing.Size( 119, 70 );
      // 
      // New1
      // 
      ActionList1.SetAction( New1, NewAction );
      New1.ImageTransparentColor = System.Drawing.Color.White;
      New1.Name = "New1";
      New1.Size = new System.Drawing.Size( 118, 22 );
      New1.Text = "Neu";
      // 
      // Detail1
      // 
      ActionList1.SetAction( Detail1, DetailAction );
      Detail1.ImageTransparentColor = System.Drawing.Color.White;
      Detail1.Name = "Detail1";
      Detail1.Size = new System.Drawing.Size( 118, 22 );
      Detail1.Text = "Detail";
      // 
      // Delete1
      // 
      ActionList1.SetAction( Delete1, DeleteAction );
      Delete1.ImageTransparentColor = System.Drawing.Color.White;
      Delete1.Name = "Delete1";
      Delete1.Size = new System.Drawing.Size( 118, 22 );
      Delete1.Text = "Löschen";
      // 
      // PageControl1
      // 
      PageControl1.ActivePage = TabSheet1;
      PageControl1.ActivePageIndex = 0;
      PageControl1.Controls.Add( TabSheet1 );
      PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
      PageControl1.ImageList = BaseImageListSmall;
      PageControl1.Location = new System.Drawing.Point( 0, 0 );
      PageControl1.Name = "PageControl1";
      PageControl1.SelectedIndex = 0;
      PageControl1.Size = new System.Drawing.Size( 1096, 65 );
      PageControl1.TabIndex = 1;
      // 
      // TabSheet1
      // 
      ActionList1.SetAction( TabSheet1, null );
      TabSheet1.Controls.Add( ReportNameVLabel );
      TabSheet1.Controls.Add( ReportNameVEdit );
      TabSheet1.ImageIndex = 13;
      TabSheet1.Location = new System.Drawing.Point( 4, 23 );
      TabSheet1.Name = "TabSheet1";
      TabSheet1.Size = new System.Drawing.Size( 1088, 38 );
      TabSheet1.TabIndex = 0;
      TabSheet1.Text = "Allgemeines";
      // 
      // ReportNameVLabel
      // 
      ReportNameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      ReportNameVLabel.AutoTruncate = false;
      ReportNameVLabel.BackColor = System.Drawing.Color.Transparent;
      ReportNameVLabel.CheckBox = null;
      ReportNameVLabel.FocusControl = null;
      ReportNameVLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      ReportNameVLabel.Location = new System.Drawing.Point( 26, 13 );
      ReportNameVLabel.Margin = new System.Windows.Forms.Padding( 0 );
      ReportNameVLabel.Name = "ReportNameVLabel";
      ReportNameVLabel.Size = new System.Drawing.Size( 70, 13 );
      ReportNameVLabel.TabIndex = 0;
      ReportNameVLabel.Text = "Report Name";
      ReportNameVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ReportNameVEdit
      // 
      ReportNameVEdit.Location = new System.Drawing.Point( 100, 9 );
      ReportNameVEdit.Name = "ReportNameVEdit";
      ReportNameVEdit.Required = false;
      ReportNameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
      ReportNameVEdit.Size = new System.Drawing.Size( 300, 21 );
      ReportNameVEdit.TabIndex = 0;
      // 
      // ActionList1
      // 
      ActionList1.ActionImages = BaseImageListSmall;
      ActionList1.Actions.Add( DeleteAction );
      ActionList1.Actions.Add( DetailAction );
      ActionList1.Actions.Add( NewAction );
      ActionList1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "ActionList1.BackgroundImage" ) ) );
      ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      ActionList1.Location = new System.Drawing.Point( 10, 10 );
      ActionList1.MaximumSize = new System.Drawing.Size( 26, 26 );
      ActionList1.MinimumSize = new System.Drawing.Size( 26, 26 );
      ActionList1.Name = "ActionList1";
      ActionList1.Size = new System.Drawing.Size( 26, 26 );
      ActionList1.TabIndex = 1;
      ActionList1.Visible = false;
      // 
      // DeleteAction
      // 
      DeleteAction.Category = "";
      DeleteAction.Checked = false;
      DeleteAction.ID = "DeleteAction";
      DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      DeleteAction.Text = "Löschen";
      DeleteAction.ToolTipText = "";
      DeleteAction.Execute += new System.EventHandler( DeleteActionExecute );
      // 
      // DetailAction
      // 
      DetailAction.Category = "";
      DetailAction.Checked = false;
      DetailAction.ID = "DetailAction";
      DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      DetailAction.Text = "Detail";
      DetailAction.ToolTipText = "";
      DetailAction.Execute += new System.EventHandler( DetailActionExecute );
      // 
      // NewAction
      // 
      NewAction.Category = "";
      NewAction.Checked = false;
      NewAction.ID = "NewAction";
      NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      NewAction.Text = "Neu";
      NewAction.ToolTipText = "";
      NewAction.Execute += new System.EventHandler( NewActionExecute );
      // 
      // VTranslator1
      // 
      VTranslator1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "VTranslator1.BackgroundImage" ) ) );
      VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      VTranslator1.DifferentParent = null;
      VTranslator1.Location = new System.Drawing.Point( 30, 30 );
      VTranslator1.MaximumSize = new System.Drawing.Size( 26, 26 );
      VTranslator1.MinimumSize = new System.Drawing.Size( 26, 26 );
      VTranslator1.Module = "PYStatementOfEarningsReportPre";
      VTranslator1.Name = "VTranslator1";
      VTranslator1.ParentControl = this;
      VTranslator1.Size = new System.Drawing.Size( 26, 26 );
      VTranslator1.TabIndex = 2;
      // 
      // TVStatementOfEarningsReportPreListFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( Panel_Aligner );
      this.Controls.Add( ActionList1 );
      this.Controls.Add( VTranslator1 );
      this.Font = new System.Drawing.Font( "Tahoma", 8.25F );
      this.Name = "TVStatementOfEarningsReportPreListFrame";
      this.Size = new System.Drawing.Size( 1096, 634 );
      Panel_Aligner.ResumeLayout( false );
      ( ( System.ComponentModel.ISupportInitialize )( Grid ) ).EndInit();
      TablePopupMenu.ResumeLayout( false );
      PageControl1.ResumeLayout( false );
      TabSheet1.ResumeLayout( false );
      TabSheet1.PerformLayout();
      ( ( System.ComponentModel.ISupportInitialize )( ActionList1 ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( VTranslator1 ) ).EndInit();
      ResumeLayout( false );

    }
    #endregion

    private void NewActionExecute( object Sender, EventArgs e )
    {
      mState.GetController().Create();
    }

    private void DetailActionExecute( object Sender, EventArgs e )
    {
      mState.GetController().NextPage();
    }

    private void DeleteActionExecute( object Sender, EventArgs e )
    {
      mState.GetController().Delete();
    }

    #region Private Attributes
    private IContainer components;
    protected StatementOfEarningsReportPreListState mState;
    #endregion
    #region Public Attributes
    public TVPanel Panel_Aligner;
    public VStateGrid Grid;
    private VDataGridEditColumn Grid_column_0;
    private VDataGridEditColumn Grid_column_1;
    private VDataGridEditColumn Grid_column_2;
    public TVPageControl PageControl1;
    public TabPage TabSheet1;
    public TVLabel ReportNameVLabel;
    public TVEdit ReportNameVEdit;
    public VarCom10.TTntActionList ActionList1;
    public TTntAction DeleteAction;
    public TTntAction DetailAction;
    public TTntAction NewAction;
    public ContextMenuStrip TablePopupMenu;
    public ToolStripMenuItem New1;
    public ToolStripMenuItem Detail1;
    public ToolStripMenuItem Delete1;
    public TVTranslator VTranslator1;
    protected internal ImageList BaseImageListSmall;
    private SharedImageList1 sharedImageList11;
    #endregion
  }
}
