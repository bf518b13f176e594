/*
 * A WinForms user control that lays out a filter area and a session grid, and passes every user
 * action to a state object. A page control docked at the top holds two tab pages of combo boxes
 * and text edits. Below it, a read-only, full-row-select grid fills the rest and carries a context
 * menu. Each menu item is bound through ActionList1 to an action, and each action's Execute
 * handler calls into mState, as do four SelectionChangeCommitted handlers. Before SetState is
 * called, all of these handlers do nothing.
 */
namespace VCostUnitAllocationSession;

public class TVCostUnitAllocationSessionListFrame : VarCom10.ImageListUserControl
{
	public VarCom10.TVPanel Panel_Aligner;

	public VarCom10.VStateGrid Grid;

	public VarCom10.TVPageControl VPageControl1;

	public System.Windows.Forms.TabPage TntTabSheet1;

	public VarCom10.TVLabel VLabel1;

	public VarCom10.TVLabel VLabel2;

	public VarCom10.TVLabel VLabel3;

	public VarCom10.TVLabel VLabel4;

	public VarCom10.TVLabel VLabel5;

	public VarCom10.TVLabel VLabel6;

	public VarCom10.TVLabel VLabel7;

	public VarCom10.TVComboBox YearFromVComboBox;

	public VarCom10.TVComboBox PeriodeFromVComboBox;

	public VarCom10.TVComboBox CostAreaVComboBox;

	public VarCom10.TVComboBox YearToVComboBox;

	public VarCom10.TVComboBox PeriodeToVComboBox;

	public VarCom10.TVComboBox PlanVariantVComboBox;

	public VarCom10.TVComboBox StateVComboBox;

	public System.Windows.Forms.TabPage TntTabSheet2;

	public VarCom10.TVLabel VLabel8;

	public VarCom10.TVLabel VLabel9;

	public VarCom10.TVLabel VLabel10;

	public VarCom10.TVLabel VLabel11;

	public VarCom10.TVComboBox VariantFromVComboBox;

	public VarCom10.TVComboBox VariantToVComboBox;

	public VarCom10.TVEdit NameFromVEdit;

	public VarCom10.TVEdit NameToVEdit;

	public VarCom10.TTntActionList ActionList1;

	public Burkovsky.Controls.TTntAction NewAction;

	public Burkovsky.Controls.TTntAction DeleteAction;

	public Burkovsky.Controls.TTntAction DetailAction;

	public Burkovsky.Controls.TTntAction NewFromTemplateAction;

	public Burkovsky.Controls.TTntAction RepeatActionUnit;

	public Burkovsky.Controls.TTntAction CloseActionUnit;

	public Burkovsky.Controls.TTntAction BookingActionUnit;

	public System.Windows.Forms.ContextMenuStrip TablePopupMenu;

	public System.Windows.Forms.ToolStripMenuItem New1;

	public System.Windows.Forms.ToolStripMenuItem Newfromtemplate1;

	public System.Windows.Forms.ToolStripMenuItem Detail1;

	public System.Windows.Forms.ToolStripMenuItem Delete1;

	public System.Windows.Forms.ToolStripMenuItem BookAction1;

	public System.Windows.Forms.ToolStripMenuItem Repeat1;

	public System.Windows.Forms.ToolStripMenuItem Close1;

	public VarCom10.TVTranslator ListTranslator;

	private VarCom10.SharedImageList1 sharedImageList11;

	protected internal System.Windows.Forms.ImageList BaseImageListSmall;

	private VarCom10.VDataGridEditColumn Grid_code_col;

	private VarCom10.VDataGridEditColumn Grid_umlagelise_col;

	private VarCom10.VDataGridEditColumn Grid_jahr_col;

	private VarCom10.VDataGridEditColumn Grid_zeitraum_von_col;

	private VarCom10.VDataGridEditColumn Grid_zeitraum_bis_col;

	private VarCom10.VDataGridEditColumn Grid_budat_col;

	private VarCom10.VDataGridEditColumn Grid_betrag_col;

	private VarCom10.VDataGridEditColumn Grid_betrag_fix_col;

	private VarCom10.VDataGridEditColumn Grid_betrag_var_col;

	private VarCom10.VDataGridEditColumn Grid_bereich_col;

	private VarCom10.VDataGridEditColumn Grid_planvariante_col;

	private VarCom10.VDataGridEditColumn Grid_erstellt_col;

	private VarCom10.VDataGridEditColumn Grid_gebucht_col;

	private VarCom10.VDataGridEditColumn Grid_status_col;

	private VarCom10.VDataGridEditColumn Grid_buchtext_col;

	private VarCom10.VDataGridEditColumn State_Column;

	private VarCom10.VDataGridEditColumn ErrorTextColumn;

	private VarCom10.VDataGridEditColumn Rows_Column;

	public System.Windows.Forms.ToolStripSeparator N1;

	/// <summary>
	/// Receives every event this control handles. It stays null until SetState runs, and each
	/// handler checks for null before calling it.
	/// </summary>
	protected CostUnitAllocationSessionListState mState = null;

	/// <summary>
	/// Owns the context menu, shared image list and action list created with it, so disposing it
	/// releases them together.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// If InitializeComponent throws, result stays false and the finally block disposes the base
	/// control before the exception leaves the constructor.
	/// </summary>
	public TVCostUnitAllocationSessionListFrame()
	{
		var result = false;
		try
		{
			InitializeComponent();
			result = true;
		}
		finally
		{
			if (!result)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Can be called again to switch the state, or with null to silence all handlers.
	/// </summary>
	public void SetState(CostUnitAllocationSessionListState state)
	{
		mState = state;
	}

	private void DisposeComponents()
	{
		if (components != null)
		{
			var disposable = components;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}

	/// <summary>
	/// Layout is suspended and BeginInit is called on the grid, action list and translator before
	/// properties are set, then all are resumed at the end. The grid starts at y=137 because the
	/// page control docked above it is 137 pixels high. Grid columns are added in the order of the
	/// columns array, so that array fixes their display order.
	/// </summary>
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewColumn[] columns = null;
		var resources = default(System.ComponentModel.ComponentResourceManager);
		System.Windows.Forms.ToolStripItem[] toolStripItems = null;
		var DataGridViewCellStyle40 = default(System.Windows.Forms.DataGridViewCellStyle);
		resources = null;
		columns = null;
		toolStripItems = null;
		components = new System.ComponentModel.Container();
		DataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
		resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostUnitAllocationSessionListFrame));
		Panel_Aligner = new VarCom10.TVPanel();
		Grid = new VarCom10.VStateGrid();
		Grid_code_col = new VarCom10.VDataGridEditColumn();
		Grid_umlagelise_col = new VarCom10.VDataGridEditColumn();
		Grid_jahr_col = new VarCom10.VDataGridEditColumn();
		Grid_zeitraum_von_col = new VarCom10.VDataGridEditColumn();
		Grid_zeitraum_bis_col = new VarCom10.VDataGridEditColumn();
		Grid_budat_col = new VarCom10.VDataGridEditColumn();
		Grid_betrag_col = new VarCom10.VDataGridEditColumn();
		Grid_betrag_fix_col = new VarCom10.VDataGridEditColumn();
		Grid_betrag_var_col = new VarCom10.VDataGridEditColumn();
		Grid_bereich_col = new VarCom10.VDataGridEditColumn();
		Grid_planvariante_col = new VarCom10.VDataGridEditColumn();
		Grid_erstellt_col = new VarCom10.VDataGridEditColumn();
		Grid_gebucht_col = new VarCom10.VDataGridEditColumn();
		Grid_status_col = new VarCom10.VDataGridEditColumn();
		Grid_buchtext_col = new VarCom10.VDataGridEditColumn();
		State_Column = new VarCom10.VDataGridEditColumn();
		ErrorTextColumn = new VarCom10.VDataGridEditColumn();
		Rows_Column = new VarCom10.VDataGridEditColumn();
		TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
		New1 = new System.Windows.Forms.ToolStripMenuItem();
		Newfromtemplate1 = new System.Windows.Forms.ToolStripMenuItem();
		Detail1 = new System.Windows.Forms.ToolStripMenuItem();
		Delete1 = new System.Windows.Forms.ToolStripMenuItem();
		N1 = new System.Windows.Forms.ToolStripSeparator();
		BookAction1 = new System.Windows.Forms.ToolStripMenuItem();
		Repeat1 = new System.Windows.Forms.ToolStripMenuItem();
		Close1 = new System.Windows.Forms.ToolStripMenuItem();
		sharedImageList11 = new VarCom10.SharedImageList1(components);
		BaseImageListSmall = sharedImageList11.NewImageList(components, ((VarCom10.SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
		VPageControl1 = new VarCom10.TVPageControl();
		TntTabSheet1 = new System.Windows.Forms.TabPage();
		VLabel1 = new VarCom10.TVLabel();
		VLabel2 = new VarCom10.TVLabel();
		VLabel3 = new VarCom10.TVLabel();
		VLabel4 = new VarCom10.TVLabel();
		VLabel5 = new VarCom10.TVLabel();
		VLabel6 = new VarCom10.TVLabel();
		VLabel7 = new VarCom10.TVLabel();
		YearFromVComboBox = new VarCom10.TVComboBox();
		PeriodeFromVComboBox = new VarCom10.TVComboBox();
		CostAreaVComboBox = new VarCom10.TVComboBox();
		YearToVComboBox = new VarCom10.TVComboBox();
		PeriodeToVComboBox = new VarCom10.TVComboBox();
		PlanVariantVComboBox = new VarCom10.TVComboBox();
		StateVComboBox = new VarCom10.TVComboBox();
		TntTabSheet2 = new System.Windows.Forms.TabPage();
		VLabel8 = new VarCom10.TVLabel();
		VLabel9 = new VarCom10.TVLabel();
		VLabel10 = new VarCom10.TVLabel();
		VLabel11 = new VarCom10.TVLabel();
		VariantFromVComboBox = new VarCom10.TVComboBox();
		VariantToVComboBox = new VarCom10.TVComboBox();
		NameFromVEdit = new VarCom10.TVEdit();
		NameToVEdit = new VarCom10.TVEdit();
		ActionList1 = new VarCom10.TTntActionList(components);
		NewAction = new Burkovsky.Controls.TTntAction();
		NewFromTemplateAction = new Burkovsky.Controls.TTntAction();
		DetailAction = new Burkovsky.Controls.TTntAction();
		DeleteAction = new Burkovsky.Controls.TTntAction();
		BookingActionUnit = new Burkovsky.Controls.TTntAction();
		RepeatActionUnit = new Burkovsky.Controls.TTntAction();
		CloseActionUnit = new Burkovsky.Controls.TTntAction();
		ListTranslator = new VarCom10.TVTranslator();
		Panel_Aligner.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
		TablePopupMenu.SuspendLayout();
		VPageControl1.SuspendLayout();
		TntTabSheet1.SuspendLayout();
		TntTabSheet2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)ActionList1).BeginInit();
		((System.ComponentModel.ISupportInitialize)ListTranslator).BeginInit();
		SuspendLayout();
		// 
		// Panel_Aligner
		// 
		ActionList1.SetAction(Panel_Aligner, null);
		Panel_Aligner.Controls.Add(Grid);
		Panel_Aligner.Controls.Add(VPageControl1);
		Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
		Panel_Aligner.Location = new System.Drawing.Point(0, 0);
		Panel_Aligner.Name = "Panel_Aligner";
		Panel_Aligner.ShouldTranslate = true;
		Panel_Aligner.Size = new System.Drawing.Size(1222, 758);
		Panel_Aligner.TabIndex = 0;
		Panel_Aligner.Text = null;
		// 
		// Grid
		// 
		Grid.AdditionalExcelInfo = null;
		Grid.AdvanceOnEnter = true;
		DataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Info;
		DataGridViewCellStyle40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		Grid.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle40;
		Grid.BackgroundColor = System.Drawing.SystemColors.Control;
		Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		Grid.ColumnHidden = (System.Collections.Specialized.StringCollection)resources.GetObject("Grid.ColumnHidden");
		Grid.ColumnHide = (System.Collections.Specialized.StringCollection)resources.GetObject("Grid.ColumnHide");
		columns = new System.Windows.Forms.DataGridViewColumn[] { Grid_code_col, Grid_umlagelise_col, Grid_jahr_col, Grid_zeitraum_von_col, Grid_zeitraum_bis_col, Grid_budat_col, Grid_betrag_col, Grid_betrag_fix_col, Grid_betrag_var_col, Grid_bereich_col, Grid_planvariante_col, Grid_erstellt_col, Grid_gebucht_col, Grid_status_col, Grid_buchtext_col, State_Column, ErrorTextColumn, Rows_Column };
		Grid.Columns.AddRange(columns);
		Grid.ContextMenuStrip = TablePopupMenu;
		Grid.Dock = System.Windows.Forms.DockStyle.Fill;
		Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		Grid.EditorMode = false;
		Grid.FixedCols = 0;
		Grid.GridImages = BaseImageListSmall;
		Grid.Location = new System.Drawing.Point(0, 137);
		Grid.MultiSelect = true;
		Grid.Name = "Grid";
		Grid.ReadOnly = true;
		Grid.RowsCount = 1;
		Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		Grid.RowTemplate.Height = 21;
		Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		Grid.ShowMaxMinDate = false;
		Grid.ShowZero = true;
		Grid.Size = new System.Drawing.Size(1222, 621);
		Grid.TabIndex = 1;
		Grid.VFixedColumns = 0;
		Grid.VRowSelection = true;
		// 
		// Grid_code_col
		// 
		Grid_code_col.HeaderText = "Code";
		Grid_code_col.Name = "Grid_code_col";
		Grid_code_col.ReadOnly = true;
		Grid_code_col.Width = 64;
		// 
		// Grid_umlagelise_col
		// 
		Grid_umlagelise_col.HeaderText = "Umlageliste";
		Grid_umlagelise_col.Name = "Grid_umlagelise_col";
		Grid_umlagelise_col.ReadOnly = true;
		Grid_umlagelise_col.Width = 62;
		// 
		// Grid_jahr_col
		// 
		Grid_jahr_col.HeaderText = "Jahr";
		Grid_jahr_col.Name = "Grid_jahr_col";
		Grid_jahr_col.ReadOnly = true;
		Grid_jahr_col.Width = 50;
		// 
		// Grid_zeitraum_von_col
		// 
		Grid_zeitraum_von_col.HeaderText = "Zeitraum von";
		Grid_zeitraum_von_col.Name = "Grid_zeitraum_von_col";
		Grid_zeitraum_von_col.ReadOnly = true;
		Grid_zeitraum_von_col.Width = 65;
		// 
		// Grid_zeitraum_bis_col
		// 
		Grid_zeitraum_bis_col.HeaderText = "Zeitraum bis";
		Grid_zeitraum_bis_col.Name = "Grid_zeitraum_bis_col";
		Grid_zeitraum_bis_col.ReadOnly = true;
		Grid_zeitraum_bis_col.Width = 65;
		// 
		// Grid_budat_col
		// 
		Grid_budat_col.HeaderText = "Buchungsdatum";
		Grid_budat_col.Name = "Grid_budat_col";
		Grid_budat_col.ReadOnly = true;
		Grid_budat_col.Width = 65;
		// 
		// Grid_betrag_col
		// 
		Grid_betrag_col.HeaderText = "Betrag";
		Grid_betrag_col.Name = "Grid_betrag_col";
		Grid_betrag_col.ReadOnly = true;
		Grid_betrag_col.Width = 75;
		// 
		// Grid_betrag_fix_col
		// 
		Grid_betrag_fix_col.HeaderText = "Betrag fix";
		Grid_betrag_fix_col.Name = "Grid_betrag_fix_col";
		Grid_betrag_fix_col.ReadOnly = true;
		Grid_betrag_fix_col.Width = 75;
		// 
		// Grid_betrag_var_col
		// 
		Grid_betrag_var_col.HeaderText = "Betrag var";
		Grid_betrag_var_col.Name = "Grid_betrag_var_col";
		Grid_betrag_var_col.ReadOnly = true;
		Grid_betrag_var_col.Width = 75;
		// 
		// Grid_bereich_col
		// 
		Grid_bereich_col.HeaderText = "Bereich";
		Grid_bereich_col.Name = "Grid_bereich_col";
		Grid_bereich_col.ReadOnly = true;
		// 
		// Grid_planvariante_col
		// 
		Grid_planvariante_col.HeaderText = "Planvariante";
		Grid_planvariante_col.Name = "Grid_planvariante_col";
		Grid_planvariante_col.ReadOnly = true;
		Grid_planvariante_col.Width = 80;
		// 
		// Grid_erstellt_col
		// 
		Grid_erstellt_col.HeaderText = "Erstellt von";
		Grid_erstellt_col.Name = "Grid_erstellt_col";
		Grid_erstellt_col.ReadOnly = true;
		Grid_erstellt_col.Width = 64;
		// 
		// Grid_gebucht_col
		// 
		Grid_gebucht_col.HeaderText = "ist geb.";
		Grid_gebucht_col.Name = "Grid_gebucht_col";
		Grid_gebucht_col.ReadOnly = true;
		Grid_gebucht_col.Width = 40;
		// 
		// Grid_status_col
		// 
		Grid_status_col.HeaderText = "Status";
		Grid_status_col.Name = "Grid_status_col";
		Grid_status_col.ReadOnly = true;
		Grid_status_col.Width = 80;
		// 
		// Grid_buchtext_col
		// 
		Grid_buchtext_col.HeaderText = "Buchungstext";
		Grid_buchtext_col.MinimumWidth = 100;
		Grid_buchtext_col.Name = "Grid_buchtext_col";
		Grid_buchtext_col.ReadOnly = true;
		// 
		// State_Column
		// 
		State_Column.HeaderText = "ErrorState";
		State_Column.Name = "State_Column";
		State_Column.ReadOnly = true;
		// 
		// ErrorTextColumn
		// 
		ErrorTextColumn.HeaderText = "ErrorText";
		ErrorTextColumn.Name = "ErrorTextColumn";
		ErrorTextColumn.ReadOnly = true;
		// 
		// Rows_Column
		// 
		Rows_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		Rows_Column.HeaderText = "Rows";
		Rows_Column.Name = "Rows_Column";
		Rows_Column.ReadOnly = true;
		// 
		// TablePopupMenu
		// 
		toolStripItems = new System.Windows.Forms.ToolStripItem[] { New1, Newfromtemplate1, Detail1, Delete1, N1, BookAction1, Repeat1, Close1 };
		TablePopupMenu.Items.AddRange(toolStripItems);
		TablePopupMenu.Name = "TablePopupMenu";
		TablePopupMenu.ShowImageMargin = false;
		TablePopupMenu.Size = new System.Drawing.Size(162, 164);
		// 
		// New1
		// 
		ActionList1.SetAction(New1, NewAction);
		New1.Image = (System.Drawing.Image)resources.GetObject("New1.Image");
		New1.ImageTransparentColor = System.Drawing.Color.White;
		New1.Name = "New1";
		New1.Size = new System.Drawing.Size(161, 22);
		New1.Text = "New";
		// 
		// Newfromtemplate1
		// 
		ActionList1.SetAction(Newfromtemplate1, NewFromTemplateAction);
		Newfromtemplate1.Image = (System.Drawing.Image)resources.GetObject("Newfromtemplate1.Image");
		Newfromtemplate1.ImageTransparentColor = System.Drawing.Color.White;
		Newfromtemplate1.Name = "Newfromtemplate1";
		Newfromtemplate1.Size = new System.Drawing.Size(161, 22);
		Newfromtemplate1.Text = "New from template...";
		// 
		// Detail1
		// 
		ActionList1.SetAction(Detail1, DetailAction);
		Detail1.Image = (System.Drawing.Image)resources.GetObject("Detail1.Image");
		Detail1.ImageTransparentColor = System.Drawing.Color.White;
		Detail1.Name = "Detail1";
		Detail1.Size = new System.Drawing.Size(161, 22);
		Detail1.Text = "Detail";
		// 
		// Delete1
		// 
		ActionList1.SetAction(Delete1, DeleteAction);
		Delete1.Image = (System.Drawing.Image)resources.GetObject("Delete1.Image");
		Delete1.ImageTransparentColor = System.Drawing.Color.White;
		Delete1.Name = "Delete1";
		Delete1.Size = new System.Drawing.Size(161, 22);
		Delete1.Text = "Delete";
		// 
		// N1
		// 
		ActionList1.SetAction(N1, null);
		N1.Name = "N1";
		N1.Size = new System.Drawing.Size(158, 6);
		// 
		// BookAction1
		// 
		ActionList1.SetAction(BookAction1, BookingActionUnit);
		BookAction1.Image = (System.Drawing.Image)resources.GetObject("BookAction1.Image");
		BookAction1.ImageTransparentColor = System.Drawing.Color.White;
		BookAction1.Name = "BookAction1";
		BookAction1.Size = new System.Drawing.Size(161, 22);
		BookAction1.Text = "BookAction";
		BookAction1.ToolTipText = "Book";
		// 
		// Repeat1
		// 
		ActionList1.SetAction(Repeat1, RepeatActionUnit);
		Repeat1.Image = (System.Drawing.Image)resources.GetObject("Repeat1.Image");
		Repeat1.ImageTransparentColor = System.Drawing.Color.White;
		Repeat1.Name = "Repeat1";
		Repeat1.Size = new System.Drawing.Size(161, 22);
		Repeat1.Text = "RepeatAction";
		Repeat1.ToolTipText = "Repeat";
		// 
		// Close1
		// 
		ActionList1.SetAction(Close1, CloseActionUnit);
		Close1.Image = (System.Drawing.Image)resources.GetObject("Close1.Image");
		Close1.ImageTransparentColor = System.Drawing.Color.White;
		Close1.Name = "Close1";
		Close1.Size = new System.Drawing.Size(161, 22);
		Close1.Text = "Close";
		Close1.ToolTipText = "Close";
		// 
		// VPageControl1
		// 
		VPageControl1.ActivePage = TntTabSheet1;
		VPageControl1.ActivePageIndex = 0;
		VPageControl1.Controls.Add(TntTabSheet1);
		VPageControl1.Controls.Add(TntTabSheet2);
		VPageControl1.Dock = System.Windows.Forms.DockStyle.Top;
		VPageControl1.ImageList = BaseImageListSmall;
		VPageControl1.Location = new System.Drawing.Point(0, 0);
		VPageControl1.Name = "VPageControl1";
		VPageControl1.SelectedIndex = 0;
		VPageControl1.Size = new System.Drawing.Size(1222, 137);
		VPageControl1.TabIndex = 0;
		// 
		// TntTabSheet1
		// 
		ActionList1.SetAction(TntTabSheet1, null);
		TntTabSheet1.Controls.Add(VLabel1);
		TntTabSheet1.Controls.Add(VLabel2);
		TntTabSheet1.Controls.Add(VLabel3);
		TntTabSheet1.Controls.Add(VLabel4);
		TntTabSheet1.Controls.Add(VLabel5);
		TntTabSheet1.Controls.Add(VLabel6);
		TntTabSheet1.Controls.Add(VLabel7);
		TntTabSheet1.Controls.Add(YearFromVComboBox);
		TntTabSheet1.Controls.Add(PeriodeFromVComboBox);
		TntTabSheet1.Controls.Add(CostAreaVComboBox);
		TntTabSheet1.Controls.Add(YearToVComboBox);
		TntTabSheet1.Controls.Add(PeriodeToVComboBox);
		TntTabSheet1.Controls.Add(PlanVariantVComboBox);
		TntTabSheet1.Controls.Add(StateVComboBox);
		TntTabSheet1.ImageIndex = 13;
		TntTabSheet1.Location = new System.Drawing.Point(4, 22);
		TntTabSheet1.Name = "TntTabSheet1";
		TntTabSheet1.Size = new System.Drawing.Size(1214, 111);
		TntTabSheet1.TabIndex = 0;
		TntTabSheet1.Text = "Allgemeines";
		// 
		// VLabel1
		// 
		VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel1.AutoTruncate = true;
		VLabel1.BackColor = System.Drawing.Color.Transparent;
		VLabel1.CheckBox = null;
		VLabel1.FocusControl = null;
		VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel1.Location = new System.Drawing.Point(62, 13);
		VLabel1.Margin = new System.Windows.Forms.Padding(0);
		VLabel1.Name = "VLabel1";
		VLabel1.Size = new System.Drawing.Size(95, 13);
		VLabel1.TabIndex = 0;
		VLabel1.Text = "Geschäftsjahr von";
		VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel2
		// 
		VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel2.AutoTruncate = true;
		VLabel2.BackColor = System.Drawing.Color.Transparent;
		VLabel2.CheckBox = null;
		VLabel2.FocusControl = null;
		VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel2.Location = new System.Drawing.Point(93, 36);
		VLabel2.Margin = new System.Windows.Forms.Padding(0);
		VLabel2.Name = "VLabel2";
		VLabel2.Size = new System.Drawing.Size(64, 13);
		VLabel2.TabIndex = 1;
		VLabel2.Text = "Periode von";
		VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel3
		// 
		VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel3.AutoTruncate = true;
		VLabel3.BackColor = System.Drawing.Color.Transparent;
		VLabel3.CheckBox = null;
		VLabel3.FocusControl = null;
		VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel3.Location = new System.Drawing.Point(82, 60);
		VLabel3.Margin = new System.Windows.Forms.Padding(0);
		VLabel3.Name = "VLabel3";
		VLabel3.Size = new System.Drawing.Size(75, 13);
		VLabel3.TabIndex = 2;
		VLabel3.Text = "Kostenbereich";
		VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel4
		// 
		VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel4.AutoTruncate = true;
		VLabel4.BackColor = System.Drawing.Color.Transparent;
		VLabel4.CheckBox = null;
		VLabel4.FocusControl = null;
		VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel4.Location = new System.Drawing.Point(349, 13);
		VLabel4.Margin = new System.Windows.Forms.Padding(0);
		VLabel4.Name = "VLabel4";
		VLabel4.Size = new System.Drawing.Size(90, 13);
		VLabel4.TabIndex = 3;
		VLabel4.Text = "Geschäftsjahr bis";
		VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel5
		// 
		VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel5.AutoTruncate = true;
		VLabel5.BackColor = System.Drawing.Color.Transparent;
		VLabel5.CheckBox = null;
		VLabel5.FocusControl = null;
		VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel5.Location = new System.Drawing.Point(380, 36);
		VLabel5.Margin = new System.Windows.Forms.Padding(0);
		VLabel5.Name = "VLabel5";
		VLabel5.Size = new System.Drawing.Size(59, 13);
		VLabel5.TabIndex = 4;
		VLabel5.Text = "Periode bis";
		VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel6
		// 
		VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel6.AutoTruncate = true;
		VLabel6.BackColor = System.Drawing.Color.Transparent;
		VLabel6.CheckBox = null;
		VLabel6.FocusControl = null;
		VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel6.Location = new System.Drawing.Point(372, 60);
		VLabel6.Margin = new System.Windows.Forms.Padding(0);
		VLabel6.Name = "VLabel6";
		VLabel6.Size = new System.Drawing.Size(67, 13);
		VLabel6.TabIndex = 5;
		VLabel6.Text = "Planvariante";
		VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel7
		// 
		VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel7.AutoTruncate = true;
		VLabel7.BackColor = System.Drawing.Color.Transparent;
		VLabel7.CheckBox = null;
		VLabel7.FocusControl = null;
		VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel7.Location = new System.Drawing.Point(401, 82);
		VLabel7.Margin = new System.Windows.Forms.Padding(0);
		VLabel7.Name = "VLabel7";
		VLabel7.Size = new System.Drawing.Size(38, 13);
		VLabel7.TabIndex = 6;
		VLabel7.Text = "Status";
		VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// YearFromVComboBox
		// 
		YearFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		YearFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		YearFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		YearFromVComboBox.Delimiter = '|';
		YearFromVComboBox.DropDownColumns = 1;
		YearFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		YearFromVComboBox.ItemHeight = 13;
		YearFromVComboBox.ItemIndex = -1;
		YearFromVComboBox.LicenseCode = null;
		YearFromVComboBox.Location = new System.Drawing.Point(160, 8);
		YearFromVComboBox.Name = "YearFromVComboBox";
		YearFromVComboBox.Required = false;
		YearFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		YearFromVComboBox.Size = new System.Drawing.Size(145, 21);
		YearFromVComboBox.TabIndex = 0;
		YearFromVComboBox.VItems = null;
		YearFromVComboBox.SelectionChangeCommitted += YearFromVComboBoxChange;
		// 
		// PeriodeFromVComboBox
		// 
		PeriodeFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		PeriodeFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		PeriodeFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		PeriodeFromVComboBox.Delimiter = '|';
		PeriodeFromVComboBox.DropDownColumns = 1;
		PeriodeFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		PeriodeFromVComboBox.ItemHeight = 13;
		PeriodeFromVComboBox.ItemIndex = -1;
		PeriodeFromVComboBox.LicenseCode = null;
		PeriodeFromVComboBox.Location = new System.Drawing.Point(160, 32);
		PeriodeFromVComboBox.Name = "PeriodeFromVComboBox";
		PeriodeFromVComboBox.Required = false;
		PeriodeFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		PeriodeFromVComboBox.Size = new System.Drawing.Size(145, 21);
		PeriodeFromVComboBox.TabIndex = 2;
		PeriodeFromVComboBox.VItems = null;
		PeriodeFromVComboBox.SelectionChangeCommitted += PeriodeToVComboBoxChange;
		// 
		// CostAreaVComboBox
		// 
		CostAreaVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		CostAreaVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		CostAreaVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		CostAreaVComboBox.Delimiter = '|';
		CostAreaVComboBox.DropDownColumns = 1;
		CostAreaVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		CostAreaVComboBox.ItemHeight = 13;
		CostAreaVComboBox.ItemIndex = -1;
		CostAreaVComboBox.LicenseCode = null;
		CostAreaVComboBox.Location = new System.Drawing.Point(160, 56);
		CostAreaVComboBox.Name = "CostAreaVComboBox";
		CostAreaVComboBox.Required = false;
		CostAreaVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		CostAreaVComboBox.Size = new System.Drawing.Size(145, 21);
		CostAreaVComboBox.TabIndex = 4;
		CostAreaVComboBox.VItems = null;
		CostAreaVComboBox.SelectionChangeCommitted += CostAreaVComboBoxChange;
		// 
		// YearToVComboBox
		// 
		YearToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		YearToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		YearToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		YearToVComboBox.Delimiter = '|';
		YearToVComboBox.DropDownColumns = 1;
		YearToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		YearToVComboBox.ItemHeight = 13;
		YearToVComboBox.ItemIndex = -1;
		YearToVComboBox.LicenseCode = null;
		YearToVComboBox.Location = new System.Drawing.Point(448, 8);
		YearToVComboBox.Name = "YearToVComboBox";
		YearToVComboBox.Required = false;
		YearToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		YearToVComboBox.Size = new System.Drawing.Size(145, 21);
		YearToVComboBox.TabIndex = 1;
		YearToVComboBox.VItems = null;
		YearToVComboBox.SelectionChangeCommitted += YearToVComboBoxChange;
		// 
		// PeriodeToVComboBox
		// 
		PeriodeToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		PeriodeToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		PeriodeToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		PeriodeToVComboBox.Delimiter = '|';
		PeriodeToVComboBox.DropDownColumns = 1;
		PeriodeToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		PeriodeToVComboBox.ItemHeight = 13;
		PeriodeToVComboBox.ItemIndex = -1;
		PeriodeToVComboBox.LicenseCode = null;
		PeriodeToVComboBox.Location = new System.Drawing.Point(448, 32);
		PeriodeToVComboBox.Name = "PeriodeToVComboBox";
		PeriodeToVComboBox.Required = false;
		PeriodeToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		PeriodeToVComboBox.Size = new System.Drawing.Size(145, 21);
		PeriodeToVComboBox.TabIndex = 3;
		PeriodeToVComboBox.VItems = null;
		PeriodeToVComboBox.SelectionChangeCommitted += PeriodeToVComboBoxChange;
		// 
		// PlanVariantVComboBox
		// 
		PlanVariantVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		PlanVariantVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		PlanVariantVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		PlanVariantVComboBox.Delimiter = '|';
		PlanVariantVComboBox.DropDownColumns = 1;
		PlanVariantVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		PlanVariantVComboBox.ItemHeight = 13;
		PlanVariantVComboBox.ItemIndex = -1;
		PlanVariantVComboBox.LicenseCode = null;
		PlanVariantVComboBox.Location = new System.Drawing.Point(448, 56);
		PlanVariantVComboBox.Name = "PlanVariantVComboBox";
		PlanVariantVComboBox.Required = false;
		PlanVariantVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		PlanVariantVComboBox.Size = new System.Drawing.Size(145, 21);
		PlanVariantVComboBox.TabIndex = 5;
		PlanVariantVComboBox.VItems = null;
		// 
		// StateVComboBox
		// 
		StateVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		StateVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		StateVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		StateVComboBox.Delimiter = '|';
		StateVComboBox.DropDownColumns = 1;
		StateVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		StateVComboBox.ItemHeight = 13;
		StateVComboBox.ItemIndex = -1;
		StateVComboBox.LicenseCode = null;
		StateVComboBox.Location = new System.Drawing.Point(448, 80);
		StateVComboBox.Name = "StateVComboBox";
		StateVComboBox.Required = false;
		StateVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		StateVComboBox.Size = new System.Drawing.Size(145, 21);
		StateVComboBox.TabIndex = 6;
		StateVComboBox.VItems = null;
		// 
		// TntTabSheet2
		// 
		ActionList1.SetAction(TntTabSheet2, null);
		TntTabSheet2.Controls.Add(VLabel8);
		TntTabSheet2.Controls.Add(VLabel9);
		TntTabSheet2.Controls.Add(VLabel10);
		TntTabSheet2.Controls.Add(VLabel11);
		TntTabSheet2.Controls.Add(VariantFromVComboBox);
		TntTabSheet2.Controls.Add(VariantToVComboBox);
		TntTabSheet2.Controls.Add(NameFromVEdit);
		TntTabSheet2.Controls.Add(NameToVEdit);
		TntTabSheet2.ImageIndex = 13;
		TntTabSheet2.Location = new System.Drawing.Point(4, 22);
		TntTabSheet2.Name = "TntTabSheet2";
		TntTabSheet2.Size = new System.Drawing.Size(1214, 111);
		TntTabSheet2.TabIndex = 1;
		TntTabSheet2.Text = "Details";
		// 
		// VLabel8
		// 
		VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel8.AutoTruncate = true;
		VLabel8.BackColor = System.Drawing.Color.Transparent;
		VLabel8.CheckBox = null;
		VLabel8.FocusControl = null;
		VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel8.Location = new System.Drawing.Point(105, 11);
		VLabel8.Margin = new System.Windows.Forms.Padding(0);
		VLabel8.Name = "VLabel8";
		VLabel8.Size = new System.Drawing.Size(55, 13);
		VLabel8.TabIndex = 0;
		VLabel8.Text = "Name von";
		VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel9
		// 
		VLabel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel9.AutoTruncate = true;
		VLabel9.BackColor = System.Drawing.Color.Transparent;
		VLabel9.CheckBox = null;
		VLabel9.FocusControl = null;
		VLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel9.Location = new System.Drawing.Point(36, 35);
		VLabel9.Margin = new System.Windows.Forms.Padding(0);
		VLabel9.Name = "VLabel9";
		VLabel9.Size = new System.Drawing.Size(124, 13);
		VLabel9.TabIndex = 1;
		VLabel9.Text = "Stufenleitervariante von";
		VLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel10
		// 
		VLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel10.AutoTruncate = true;
		VLabel10.BackColor = System.Drawing.Color.Transparent;
		VLabel10.CheckBox = null;
		VLabel10.FocusControl = null;
		VLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel10.Location = new System.Drawing.Point(438, 13);
		VLabel10.Margin = new System.Windows.Forms.Padding(0);
		VLabel10.Name = "VLabel10";
		VLabel10.Size = new System.Drawing.Size(50, 13);
		VLabel10.TabIndex = 2;
		VLabel10.Text = "Name bis";
		VLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VLabel11
		// 
		VLabel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		VLabel11.AutoTruncate = true;
		VLabel11.BackColor = System.Drawing.Color.Transparent;
		VLabel11.CheckBox = null;
		VLabel11.FocusControl = null;
		VLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		VLabel11.Location = new System.Drawing.Point(369, 35);
		VLabel11.Margin = new System.Windows.Forms.Padding(0);
		VLabel11.Name = "VLabel11";
		VLabel11.Size = new System.Drawing.Size(119, 13);
		VLabel11.TabIndex = 3;
		VLabel11.Text = "Stufenleitervariante bis";
		VLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// VariantFromVComboBox
		// 
		VariantFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		VariantFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		VariantFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		VariantFromVComboBox.Delimiter = '|';
		VariantFromVComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		VariantFromVComboBox.DropDownColumns = 2;
		VariantFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		VariantFromVComboBox.ItemHeight = 13;
		VariantFromVComboBox.ItemIndex = -1;
		VariantFromVComboBox.LicenseCode = null;
		VariantFromVComboBox.Location = new System.Drawing.Point(168, 32);
		VariantFromVComboBox.Name = "VariantFromVComboBox";
		VariantFromVComboBox.Required = false;
		VariantFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		VariantFromVComboBox.Size = new System.Drawing.Size(145, 19);
		VariantFromVComboBox.TabIndex = 2;
		VariantFromVComboBox.VItems = null;
		// 
		// VariantToVComboBox
		// 
		VariantToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
		VariantToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		VariantToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		VariantToVComboBox.Delimiter = '|';
		VariantToVComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		VariantToVComboBox.DropDownColumns = 2;
		VariantToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		VariantToVComboBox.ItemHeight = 13;
		VariantToVComboBox.ItemIndex = -1;
		VariantToVComboBox.LicenseCode = null;
		VariantToVComboBox.Location = new System.Drawing.Point(496, 32);
		VariantToVComboBox.Name = "VariantToVComboBox";
		VariantToVComboBox.Required = false;
		VariantToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		VariantToVComboBox.Size = new System.Drawing.Size(145, 19);
		VariantToVComboBox.TabIndex = 3;
		VariantToVComboBox.VItems = null;
		// 
		// NameFromVEdit
		// 
		NameFromVEdit.Location = new System.Drawing.Point(168, 8);
		NameFromVEdit.Name = "NameFromVEdit";
		NameFromVEdit.Required = false;
		NameFromVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		NameFromVEdit.Size = new System.Drawing.Size(143, 21);
		NameFromVEdit.TabIndex = 0;
		// 
		// NameToVEdit
		// 
		NameToVEdit.Location = new System.Drawing.Point(496, 8);
		NameToVEdit.Name = "NameToVEdit";
		NameToVEdit.Required = false;
		NameToVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
		NameToVEdit.Size = new System.Drawing.Size(144, 21);
		NameToVEdit.TabIndex = 1;
		// 
		// ActionList1
		// 
		ActionList1.ActionImages = BaseImageListSmall;
		ActionList1.Actions.Add(CloseActionUnit);
		ActionList1.Actions.Add(RepeatActionUnit);
		ActionList1.Actions.Add(BookingActionUnit);
		ActionList1.Actions.Add(DeleteAction);
		ActionList1.Actions.Add(DetailAction);
		ActionList1.Actions.Add(NewFromTemplateAction);
		ActionList1.Actions.Add(NewAction);
		ActionList1.BackgroundImage = (System.Drawing.Image)resources.GetObject("ActionList1.BackgroundImage");
		ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		ActionList1.Location = new System.Drawing.Point(100, 10);
		ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
		ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
		ActionList1.Name = "ActionList1";
		ActionList1.Size = new System.Drawing.Size(26, 26);
		ActionList1.TabIndex = 1;
		ActionList1.Visible = false;
		// 
		// NewAction
		// 
		NewAction.Category = "";
		NewAction.Checked = false;
		NewAction.ID = "NewAction";
		NewAction.ImageIndex = 7;
		NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
		NewAction.Text = "New";
		NewAction.ToolTipText = "";
		NewAction.Execute += NewActionExecute;
		// 
		// NewFromTemplateAction
		// 
		NewFromTemplateAction.Category = "";
		NewFromTemplateAction.Checked = false;
		NewFromTemplateAction.ID = "NewFromTemplateAction";
		NewFromTemplateAction.ImageIndex = 5;
		NewFromTemplateAction.ShortcutKeys = System.Windows.Forms.Keys.None;
		NewFromTemplateAction.Text = "New from template...";
		NewFromTemplateAction.ToolTipText = "";
		NewFromTemplateAction.Execute += NewFromTemplateActionExecute;
		// 
		// DetailAction
		// 
		DetailAction.Category = "";
		DetailAction.Checked = false;
		DetailAction.ID = "DetailAction";
		DetailAction.ImageIndex = 32;
		DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
		DetailAction.Text = "Detail";
		DetailAction.ToolTipText = "";
		DetailAction.Execute += DetailActionExecute;
		// 
		// DeleteAction
		// 
		DeleteAction.Category = "";
		DeleteAction.Checked = false;
		DeleteAction.ID = "DeleteAction";
		DeleteAction.ImageIndex = 10;
		DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
		DeleteAction.Text = "Delete";
		DeleteAction.ToolTipText = "";
		DeleteAction.Execute += DeleteActionExecute;
		// 
		// BookingActionUnit
		// 
		BookingActionUnit.Category = "";
		BookingActionUnit.Checked = false;
		BookingActionUnit.ID = "BookingActionUnit";
		BookingActionUnit.ImageIndex = 92;
		BookingActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
		BookingActionUnit.Text = "BookAction";
		BookingActionUnit.ToolTipText = "Book";
		BookingActionUnit.Execute += BookingActionExecute;
		// 
		// RepeatActionUnit
		// 
		RepeatActionUnit.Category = "";
		RepeatActionUnit.Checked = false;
		RepeatActionUnit.ID = "RepeatActionUnit";
		RepeatActionUnit.ImageIndex = 15;
		RepeatActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
		RepeatActionUnit.Text = "RepeatAction";
		RepeatActionUnit.ToolTipText = "Repeat";
		RepeatActionUnit.Execute += RepeatActionExecute;
		// 
		// CloseActionUnit
		// 
		CloseActionUnit.Category = "";
		CloseActionUnit.Checked = false;
		CloseActionUnit.ID = "CloseActionUnit";
		CloseActionUnit.ImageIndex = 75;
		CloseActionUnit.ShortcutKeys = System.Windows.Forms.Keys.None;
		CloseActionUnit.Text = "Close";
		CloseActionUnit.ToolTipText = "Close";
		CloseActionUnit.Execute += CloseActionExecute;
		// 
		// ListTranslator
		// 
		ListTranslator.BackgroundImage = (System.Drawing.Image)resources.GetObject("ListTranslator.BackgroundImage");
		ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		ListTranslator.DifferentParent = null;
		ListTranslator.Location = new System.Drawing.Point(72, 8);
		ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
		ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
		ListTranslator.Module = "CostUnitAllocationSession";
		ListTranslator.Name = "ListTranslator";
		ListTranslator.ParentControl = this;
		ListTranslator.Size = new System.Drawing.Size(26, 26);
		ListTranslator.TabIndex = 2;
		// 
		// TVCostUnitAllocationSessionListFrame
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(Panel_Aligner);
		Controls.Add(ActionList1);
		Controls.Add(ListTranslator);
		Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		Name = "TVCostUnitAllocationSessionListFrame";
		Size = new System.Drawing.Size(1222, 758);
		Panel_Aligner.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)Grid).EndInit();
		TablePopupMenu.ResumeLayout(false);
		VPageControl1.ResumeLayout(false);
		TntTabSheet1.ResumeLayout(false);
		TntTabSheet1.PerformLayout();
		TntTabSheet2.ResumeLayout(false);
		TntTabSheet2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)ActionList1).EndInit();
		((System.ComponentModel.ISupportInitialize)ListTranslator).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Each action handler below forwards straight to mState. Detail, Delete and New go through the
	/// controller that mState returns.
	/// </summary>
	private void BookingActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.Booking();
	}

	private void CloseActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.CloseActionState();
	}

	private void RepeatActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.RepeatActionState();
	}

	private void NewFromTemplateActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.CreateSessionParamsDlg();
	}

	private void DetailActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.GetController().NextPage();
	}

	private void DeleteActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.GetController().Delete();
	}

	private void NewActionExecute(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.GetController().Create();
	}

	/// <summary>
	/// Runs only when the user commits a selection, not when code sets the selected item.
	/// </summary>
	private void YearToVComboBoxChange(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.FillToPeriodsComboBox();
	}

	/// <summary>
	/// Runs when the cost area changes and calls mState.SetStdPlanVariant.
	/// </summary>
	private void CostAreaVComboBoxChange(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.SetStdPlanVariant();
	}

	/// <summary>
	/// Both the from-period and to-period combo boxes are wired to this handler, so a committed
	/// change in either calls SyncPeriods.
	/// </summary>
	private void PeriodeToVComboBoxChange(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.SyncPeriods();
	}

	private void YearFromVComboBoxChange(object Sender, System.EventArgs e)
	{
		if (mState is not null)
			mState.FillFromPeriodsComboBox();
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
	{
		// When disposing, the container is released inside try so that base.Dispose(true) still
		// runs if that throws. On the finalizer path only the base is disposed.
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
}
