using System;
using System.IO;
using VarCom10;
namespace VCompanyFoundation
{
	public partial class TVCompanyFoundationListFrame : ImageListUserControl
	{
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = null;
			global::System.Windows.Forms.DataGridViewColumn[] gridColumns = null;
			global::System.Windows.Forms.ToolStripItem[] popupItems = null;
			global::System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = null;
			components = new global::System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCompanyFoundationListFrame));
			alternatingCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			this.Panel_Aligner = new VarCom10.TVPanel();
			Grid = new VarCom10.VStateGrid();
			TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
			AktuellwirksameWerte1 = new global::System.Windows.Forms.ToolStripMenuItem();
			KompletteHistorie1 = new global::System.Windows.Forms.ToolStripMenuItem();
			New1 = new global::System.Windows.Forms.ToolStripMenuItem();
			Detail1 = new global::System.Windows.Forms.ToolStripMenuItem();
			Delete1 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.TabSheet1 = new global::System.Windows.Forms.TabPage();
			this.PCompanyKeyVLabel = new VarCom10.TVLabel();
			this.VLabel2 = new VarCom10.TVLabel();
			this.LongDescriptionVLabel = new VarCom10.TVLabel();
			this.PostalCodeVLabel = new VarCom10.TVLabel();
			this.CityVLabel = new VarCom10.TVLabel();
			this.LocationVLabel = new VarCom10.TVLabel();
			this.TradeVLabel = new VarCom10.TVLabel();
			this.ShortDescriptionVEdit = new VarCom10.TVEdit();
			this.LongDescriptionVEdit = new VarCom10.TVEdit();
			this.TradeVEdit = new VarCom10.TVEdit();
			this.PostalCodeVEdit = new VarCom10.TVEdit();
			this.CityVEdit = new VarCom10.TVEdit();
			this.LocationVEdit = new VarCom10.TVEdit();
			this.PCompanyKeyVEdit = new VarCom10.TVEdit();
			sharedImageList11 = new VarCom10.SharedImageList1(components);
			BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)sharedImageList11).NewImageList(components,((VarCom10.SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			PTopPanel1 = new PComponents.TPTopPanel();
			ActionList1 = new VarCom10.TTntActionList(components);
			HistoryAction = new Burkovsky.Controls.TTntAction();
			EffectiveAction = new Burkovsky.Controls.TTntAction();
			NewAction = new Burkovsky.Controls.TTntAction();
			DetailAction = new Burkovsky.Controls.TTntAction();
			DeleteAction = new Burkovsky.Controls.TTntAction();
			VTranslator1 = new VarCom10.TVTranslator();
			IsSuperiorVComboBox = new VarCom10.TVComboBox();
			IsMultipleVComboBox = new VarCom10.TVComboBox();
			CompanyFilterLabel = new VarCom10.TVLabel();
			Grid_column_0 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_1 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_2 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_3 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_4 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_5 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_6 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_7 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_8 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_9 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_10 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_11 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_12 = new global::VarCom10.VDataGridEditColumn();
			Grid_column_13 = new global::VarCom10.VDataGridEditColumn();
			Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
			TablePopupMenu.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(VTranslator1)).BeginInit();
			this.SuspendLayout();
			//
			// Panel_Aligner
			//
			ActionList1.SetAction(Panel_Aligner, null);
			Panel_Aligner.Controls.Add(Grid);
			Panel_Aligner.Controls.Add(PageControl1);
			Panel_Aligner.Controls.Add(PTopPanel1);
			Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			Panel_Aligner.Name = "Panel_Aligner";
			Panel_Aligner.ShouldTranslate = true;
			Panel_Aligner.Size = new System.Drawing.Size(793, 450);
			Panel_Aligner.TabIndex = 0;
			Panel_Aligner.Text = null;
			//
			// Grid
			//
			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = true;
			alternatingCellStyle.BackColor = global::System.Drawing.SystemColors.Info;
			alternatingCellStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			Grid.BackgroundColor = global::System.Drawing.SystemColors.Control;
			Grid.ColumnHeadersHeight = 35;
			Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			gridColumns = new global::System.Windows.Forms.DataGridViewColumn[14];
			gridColumns[0] = Grid_column_0;
			gridColumns[1] = Grid_column_1;
			gridColumns[2] = Grid_column_2;
			gridColumns[3] = Grid_column_3;
			gridColumns[4] = Grid_column_4;
			gridColumns[5] = Grid_column_5;
			gridColumns[6] = Grid_column_6;
			gridColumns[7] = Grid_column_7;
			gridColumns[8] = Grid_column_8;
			gridColumns[9] = Grid_column_9;
			gridColumns[10] = Grid_column_10;
			gridColumns[11] = Grid_column_11;
			gridColumns[12] = Grid_column_12;
			gridColumns[13] = Grid_column_13;
			Grid.Columns.AddRange(gridColumns);
			Grid.ContextMenuStrip = TablePopupMenu;
			Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Grid.Location = new System.Drawing.Point(0, 180);
			Grid.Name = "Grid";
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			Grid.Size = new System.Drawing.Size(793, 270);
			Grid.TabIndex = 0;
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = false;
			//
			// TablePopupMenu
			//
			popupItems = new global::System.Windows.Forms.ToolStripItem[5];
			popupItems[0] = AktuellwirksameWerte1;
			popupItems[1] = KompletteHistorie1;
			popupItems[2] = New1;
			popupItems[3] = Detail1;
			popupItems[4] = Delete1;
			TablePopupMenu.Items.AddRange(popupItems);
			TablePopupMenu.Name = "TablePopupMenu";
			TablePopupMenu.Size = new System.Drawing.Size(199, 114);
			//
			// AktuellwirksameWerte1
			//
			ActionList1.SetAction(AktuellwirksameWerte1, HistoryAction);
			AktuellwirksameWerte1.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			AktuellwirksameWerte1.Image = ((global::System.Drawing.Image)(resources.GetObject("AktuellwirksameWerte1.Image")));
			AktuellwirksameWerte1.ImageTransparentColor = global::System.Drawing.Color.White;
			AktuellwirksameWerte1.Name = "AktuellwirksameWerte1";
			AktuellwirksameWerte1.Size = new System.Drawing.Size(198, 22);
			AktuellwirksameWerte1.Text = "Aktuell wirksame Werte";
			AktuellwirksameWerte1.ToolTipText = "Aktuell wirksame Werte";
			//
			// KompletteHistorie1
			//
			ActionList1.SetAction(KompletteHistorie1, EffectiveAction);
			KompletteHistorie1.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			KompletteHistorie1.Image = ((global::System.Drawing.Image)(resources.GetObject("KompletteHistorie1.Image")));
			KompletteHistorie1.ImageTransparentColor = global::System.Drawing.Color.White;
			KompletteHistorie1.Name = "KompletteHistorie1";
			KompletteHistorie1.Size = new System.Drawing.Size(198, 22);
			KompletteHistorie1.Text = "Komplette Historie";
			KompletteHistorie1.ToolTipText = "Komplette Historie";
			//
			// New1
			//
			ActionList1.SetAction(New1, NewAction);
			New1.ImageTransparentColor = global::System.Drawing.Color.White;
			New1.Name = "New1";
			New1.Size = new System.Drawing.Size(198, 22);
			New1.Text = "Neu";
			//
			// Detail1
			//
			ActionList1.SetAction(Detail1, DetailAction);
			Detail1.ImageTransparentColor = global::System.Drawing.Color.White;
			Detail1.Name = "Detail1";
			Detail1.Size = new System.Drawing.Size(198, 22);
			Detail1.Text = "Detail";
			//
			// Delete1
			//
			ActionList1.SetAction(Delete1, DeleteAction);
			Delete1.ImageTransparentColor = global::System.Drawing.Color.White;
			Delete1.Name = "Delete1";
			Delete1.Size = new System.Drawing.Size(198, 22);
			Delete1.Text = "Löschen";
			//
			// PageControl1
			//
			this.PageControl1.ActivePage = TabSheet1;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.TabSheet1);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PageControl1.ImageList = BaseImageListSmall;
			this.PageControl1.Location = new System.Drawing.Point(0, 65);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(793, 115);
			this.PageControl1.TabIndex = 1;
			//
			// TabSheet1
			//
			ActionList1.SetAction(TabSheet1, null);
			TabSheet1.Controls.Add(CompanyFilterLabel);
			TabSheet1.Controls.Add(this.IsSuperiorVComboBox);
			TabSheet1.Controls.Add(this.IsMultipleVComboBox);
			TabSheet1.Controls.Add(this.PCompanyKeyVLabel);
			TabSheet1.Controls.Add(this.VLabel2);
			TabSheet1.Controls.Add(this.LongDescriptionVLabel);
			TabSheet1.Controls.Add(this.PostalCodeVLabel);
			TabSheet1.Controls.Add(this.CityVLabel);
			TabSheet1.Controls.Add(this.LocationVLabel);
			TabSheet1.Controls.Add(this.TradeVLabel);
			TabSheet1.Controls.Add(this.ShortDescriptionVEdit);
			TabSheet1.Controls.Add(this.LongDescriptionVEdit);
			TabSheet1.Controls.Add(this.TradeVEdit);
			TabSheet1.Controls.Add(this.PostalCodeVEdit);
			TabSheet1.Controls.Add(this.CityVEdit);
			TabSheet1.Controls.Add(this.LocationVEdit);
			TabSheet1.Controls.Add(this.PCompanyKeyVEdit);
			TabSheet1.ImageIndex = 13;
			TabSheet1.Location = new System.Drawing.Point(4, 23);
			TabSheet1.Name = "TabSheet1";
			TabSheet1.Size = new System.Drawing.Size(785, 88);
			TabSheet1.TabIndex = 0;
			TabSheet1.Text = "Allgemeines";
			//
			// PCompanyKeyVLabel
			//
			this.PCompanyKeyVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PCompanyKeyVLabel.AutoTruncate = false;
			this.PCompanyKeyVLabel.CheckBox = null;
			this.PCompanyKeyVLabel.FocusControl = null;
			this.PCompanyKeyVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PCompanyKeyVLabel.Location = new System.Drawing.Point(38, 14);
			this.PCompanyKeyVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PCompanyKeyVLabel.Name = "PCompanyKeyVLabel";
			this.PCompanyKeyVLabel.Size = new System.Drawing.Size(61, 13);
			this.PCompanyKeyVLabel.TabIndex = 0;
			this.PCompanyKeyVLabel.Text = "Firmen-Nr.";
			this.PCompanyKeyVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// VLabel2
			//
			this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel2.AutoTruncate = false;
			this.VLabel2.CheckBox = null;
			this.VLabel2.FocusControl = null;
			this.VLabel2.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel2.Location = new System.Drawing.Point(559, 14);
			this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel2.Name = "VLabel2";
			this.VLabel2.Size = new System.Drawing.Size(91, 13);
			this.VLabel2.TabIndex = 1;
			this.VLabel2.Text = "Kurzbezeichnung";
			this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LongDescriptionVLabel
			//
			this.LongDescriptionVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LongDescriptionVLabel.AutoTruncate = false;
			this.LongDescriptionVLabel.CheckBox = null;
			this.LongDescriptionVLabel.FocusControl = null;
			this.LongDescriptionVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LongDescriptionVLabel.Location = new System.Drawing.Point(275, 14);
			this.LongDescriptionVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.LongDescriptionVLabel.Name = "LongDescriptionVLabel";
			this.LongDescriptionVLabel.Size = new System.Drawing.Size(70, 13);
			this.LongDescriptionVLabel.TabIndex = 2;
			this.LongDescriptionVLabel.Text = "Bezeichnung";
			this.LongDescriptionVLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			//
			// PostalCodeVLabel
			//
			this.PostalCodeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PostalCodeVLabel.AutoTruncate = false;
			this.PostalCodeVLabel.CheckBox = null;
			this.PostalCodeVLabel.FocusControl = null;
			this.PostalCodeVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PostalCodeVLabel.Location = new System.Drawing.Point(35, 37);
			this.PostalCodeVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PostalCodeVLabel.Name = "PostalCodeVLabel";
			this.PostalCodeVLabel.Size = new System.Drawing.Size(64, 13);
			this.PostalCodeVLabel.TabIndex = 3;
			this.PostalCodeVLabel.Text = "Postleitzahl";
			this.PostalCodeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// CityVLabel
			//
			this.CityVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CityVLabel.AutoTruncate = false;
			this.CityVLabel.CheckBox = null;
			this.CityVLabel.FocusControl = null;
			this.CityVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CityVLabel.Location = new System.Drawing.Point(319, 37);
			this.CityVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CityVLabel.Name = "CityVLabel";
			this.CityVLabel.Size = new System.Drawing.Size(26, 13);
			this.CityVLabel.TabIndex = 4;
			this.CityVLabel.Text = "Ort";
			this.CityVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LocationVLabel
			//
			this.LocationVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LocationVLabel.AutoTruncate = false;
			this.LocationVLabel.CheckBox = null;
			this.LocationVLabel.FocusControl = null;
			this.LocationVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LocationVLabel.Location = new System.Drawing.Point(596, 37);
			this.LocationVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.LocationVLabel.Name = "LocationVLabel";
			this.LocationVLabel.Size = new System.Drawing.Size(27, 13);
			this.LocationVLabel.TabIndex = 5;
			this.LocationVLabel.Text = "Sitz";
			this.LocationVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TradeVLabel
			//
			this.TradeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TradeVLabel.AutoTruncate = false;
			this.TradeVLabel.CheckBox = null;
			this.TradeVLabel.FocusControl = null;
			this.TradeVLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TradeVLabel.Location = new System.Drawing.Point(50, 60);
			this.TradeVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TradeVLabel.Name = "TradeVLabel";
			this.TradeVLabel.Size = new System.Drawing.Size(49, 13);
			this.TradeVLabel.TabIndex = 6;
			this.TradeVLabel.Text = "Branche";
			this.TradeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ShortDescriptionVEdit
			//
			this.ShortDescriptionVEdit.Location = new System.Drawing.Point(651, 10);
			this.ShortDescriptionVEdit.Name = "ShortDescriptionVEdit";
			this.ShortDescriptionVEdit.Required = false;
			this.ShortDescriptionVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.ShortDescriptionVEdit.Size = new System.Drawing.Size(94, 21);
			this.ShortDescriptionVEdit.TabIndex = 2;
			//
			// LongDescriptionVEdit
			//
			this.LongDescriptionVEdit.Location = new System.Drawing.Point(346, 10);
			this.LongDescriptionVEdit.Name = "LongDescriptionVEdit";
			this.LongDescriptionVEdit.Required = false;
			this.LongDescriptionVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.LongDescriptionVEdit.Size = new System.Drawing.Size(198, 21);
			this.LongDescriptionVEdit.TabIndex = 1;
			//
			// TradeVEdit
			//
			this.TradeVEdit.Location = new System.Drawing.Point(100, 56);
			this.TradeVEdit.Name = "TradeVEdit";
			this.TradeVEdit.Required = false;
			this.TradeVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.TradeVEdit.Size = new System.Drawing.Size(198, 21);
			this.TradeVEdit.TabIndex = 6;
			//
			// PostalCodeVEdit
			//
			this.PostalCodeVEdit.Location = new System.Drawing.Point(100, 33);
			this.PostalCodeVEdit.Name = "PostalCodeVEdit";
			this.PostalCodeVEdit.Required = false;
			this.PostalCodeVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.PostalCodeVEdit.Size = new System.Drawing.Size(57, 21);
			this.PostalCodeVEdit.TabIndex = 3;
			//
			// CityVEdit
			//
			this.CityVEdit.Location = new System.Drawing.Point(346, 33);
			this.CityVEdit.Name = "CityVEdit";
			this.CityVEdit.Required = false;
			this.CityVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.CityVEdit.Size = new System.Drawing.Size(198, 21);
			this.CityVEdit.TabIndex = 4;
			//
			// LocationVEdit
			//
			this.LocationVEdit.Location = new System.Drawing.Point(624, 33);
			this.LocationVEdit.Name = "LocationVEdit";
			this.LocationVEdit.Required = false;
			this.LocationVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.LocationVEdit.Size = new System.Drawing.Size(121, 21);
			this.LocationVEdit.TabIndex = 5;
			//
			// PCompanyKeyVEdit
			//
			this.PCompanyKeyVEdit.Location = new System.Drawing.Point(100, 10);
			this.PCompanyKeyVEdit.Name = "PCompanyKeyVEdit";
			this.PCompanyKeyVEdit.Required = false;
			this.PCompanyKeyVEdit.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			this.PCompanyKeyVEdit.Size = new System.Drawing.Size(57, 21);
			this.PCompanyKeyVEdit.TabIndex = 0;
			//
			// PTopPanel1
			//
			this.PTopPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PTopPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PTopPanel1.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PTopPanel1.KeyLabel = null;
			this.PTopPanel1.KeyVisible = false;
			this.PTopPanel1.Left0 = 80;
			this.PTopPanel1.Location = new System.Drawing.Point(0, 0);
			this.PTopPanel1.MinimumSize = new System.Drawing.Size(695, 65);
			this.PTopPanel1.Name = "PTopPanel1";
			this.PTopPanel1.Size = new System.Drawing.Size(793, 65);
			this.PTopPanel1.TabIndex = 2;
			this.PTopPanel1.TopLabel = null;
			this.PTopPanel1.TopLabelVisible = false;
			this.PTopPanel1.Type = default(PComponents.TopPanelValues);
			this.PTopPanel1.VDateLabel = null;
			this.PTopPanel1.Visible = false;
			//
			// ActionList1
			//
			ActionList1.ActionImages = BaseImageListSmall;
			ActionList1.Actions.Add(DeleteAction);
			ActionList1.Actions.Add(DetailAction);
			ActionList1.Actions.Add(NewAction);
			ActionList1.Actions.Add(EffectiveAction);
			ActionList1.Actions.Add(HistoryAction);
			ActionList1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			ActionList1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			ActionList1.Location = new System.Drawing.Point(288, 32727);
			ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			ActionList1.Name = "ActionList1";
			ActionList1.Size = new System.Drawing.Size(26, 26);
			ActionList1.TabIndex = 1;
			ActionList1.Visible = false;
			//
			// HistoryAction
			//
			HistoryAction.Category = "";
			HistoryAction.Checked = false;
			HistoryAction.ID = "HistoryAction";
			HistoryAction.ImageIndex = 33;
			HistoryAction.ShortcutKeys = global::System.Windows.Forms.Keys.None;
			HistoryAction.Text = "Aktuell wirksame Werte";
			HistoryAction.ToolTipText = "Aktuell wirksame Werte";
			this.HistoryAction.Execute += new global::System.EventHandler(this.HistoryActionExecute);
			//
			// EffectiveAction
			//
			EffectiveAction.Category = "";
			EffectiveAction.Checked = false;
			EffectiveAction.ID = "EffectiveAction";
			EffectiveAction.ImageIndex = 48;
			EffectiveAction.ShortcutKeys = global::System.Windows.Forms.Keys.None;
			EffectiveAction.Text = "Komplette Historie";
			EffectiveAction.ToolTipText = "Komplette Historie";
			this.EffectiveAction.Execute += new global::System.EventHandler(this.EffectiveActionExecute);
			//
			// NewAction
			//
			NewAction.Category = "";
			NewAction.Checked = false;
			NewAction.ID = "NewAction";
			NewAction.ShortcutKeys = global::System.Windows.Forms.Keys.None;
			NewAction.Text = "Neu";
			NewAction.ToolTipText = "";
			this.NewAction.Execute += new global::System.EventHandler(this.NewActionExecute);
			//
			// DetailAction
			//
			DetailAction.Category = "";
			DetailAction.Checked = false;
			DetailAction.ID = "DetailAction";
			DetailAction.ShortcutKeys = global::System.Windows.Forms.Keys.None;
			DetailAction.Text = "Detail";
			DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new global::System.EventHandler(this.DetailActionExecute);
			//
			// DeleteAction
			//
			DeleteAction.Category = "";
			DeleteAction.Checked = false;
			DeleteAction.ID = "DeleteAction";
			DeleteAction.ShortcutKeys = global::System.Windows.Forms.Keys.None;
			DeleteAction.Text = "Löschen";
			DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new global::System.EventHandler(this.DeleteActionExecute);
			//
			// VTranslator1
			//
			VTranslator1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			VTranslator1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VTranslator1.DifferentParent = null;
			VTranslator1.Location = new System.Drawing.Point(216, 32727);
			VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			VTranslator1.Module = "PYCompanyFoundation";
			VTranslator1.Name = "VTranslator1";
			VTranslator1.ParentControl = this;
			VTranslator1.Size = new System.Drawing.Size(26, 26);
			VTranslator1.TabIndex = 2;
			//
			// IsSuperiorVComboBox
			//
			IsSuperiorVComboBox.AdditionalColor = global::System.Drawing.SystemColors.Info;
			IsSuperiorVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			IsSuperiorVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			IsSuperiorVComboBox.Delimiter = '\0';
			IsSuperiorVComboBox.DropDownColumns = 1;
			IsSuperiorVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			IsSuperiorVComboBox.FormattingEnabled = true;
			IsSuperiorVComboBox.ItemIndex = -1;
			IsSuperiorVComboBox.Items.AddRange(new object[] {
			"",
			"übergeordnet für Konsolidierung",
			"nicht übergeordnet für Konsolidierung"});
			IsSuperiorVComboBox.LicenseCode = null;
			IsSuperiorVComboBox.Location = new System.Drawing.Point(547, 56);
			IsSuperiorVComboBox.Name = "IsSuperiorVComboBox";
			IsSuperiorVComboBox.Required = false;
			IsSuperiorVComboBox.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			IsSuperiorVComboBox.Size = new System.Drawing.Size(198, 21);
			IsSuperiorVComboBox.TabIndex = 10;
			IsSuperiorVComboBox.VItems = null;
			//
			// IsMultipleVComboBox
			//
			IsMultipleVComboBox.AdditionalColor = global::System.Drawing.SystemColors.Info;
			IsMultipleVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			IsMultipleVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			IsMultipleVComboBox.Delimiter = '\0';
			IsMultipleVComboBox.DropDownColumns = 1;
			IsMultipleVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			IsMultipleVComboBox.FormattingEnabled = true;
			IsMultipleVComboBox.ItemIndex = -1;
			IsMultipleVComboBox.Items.AddRange(new object[] {
			"",
			"für Mehrfirmenverarbeitung",
			"nicht für Mehrfirmenverarbeitung"});
			IsMultipleVComboBox.LicenseCode = null;
			IsMultipleVComboBox.Location = new System.Drawing.Point(346, 56);
			IsMultipleVComboBox.Name = "IsMultipleVComboBox";
			IsMultipleVComboBox.Required = false;
			IsMultipleVComboBox.RequiredColor = global::System.Drawing.SystemColors.ActiveCaption;
			IsMultipleVComboBox.Size = new System.Drawing.Size(198, 21);
			IsMultipleVComboBox.TabIndex = 9;
			IsMultipleVComboBox.VItems = null;
			//
			// CompanyFilterLabel
			//
			CompanyFilterLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			CompanyFilterLabel.AutoTruncate = false;
			CompanyFilterLabel.CheckBox = null;
			CompanyFilterLabel.FocusControl = null;
			CompanyFilterLabel.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CompanyFilterLabel.Location = new System.Drawing.Point(309, 60);
			CompanyFilterLabel.Margin = new System.Windows.Forms.Padding(0);
			CompanyFilterLabel.Name = "CompanyFilterLabel";
			CompanyFilterLabel.Size = new System.Drawing.Size(36, 13);
			CompanyFilterLabel.TabIndex = 11;
			CompanyFilterLabel.Text = "Firma";
			CompanyFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Grid_column_0
			//
			Grid_column_0.HeaderText = "Firmen-Nr.";
			Grid_column_0.Name = "Grid_column_0";
			Grid_column_0.Width = 70;
			//
			// Grid_column_1
			//
			Grid_column_1.HeaderText = "wirksam ab";
			Grid_column_1.Name = "Grid_column_1";
			Grid_column_1.Width = 66;
			//
			// Grid_column_2
			//
			Grid_column_2.HeaderText = "wirksam bis";
			Grid_column_2.Name = "Grid_column_2";
			Grid_column_2.Width = 67;
			//
			// Grid_column_3
			//
			Grid_column_3.HeaderText = "gültig ab";
			Grid_column_3.Name = "Grid_column_3";
			Grid_column_3.Width = 65;
			//
			// Grid_column_4
			//
			Grid_column_4.HeaderText = "gültig bis";
			Grid_column_4.Name = "Grid_column_4";
			Grid_column_4.Width = 65;
			//
			// Grid_column_5
			//
			Grid_column_5.HeaderText = "Kurzbezeichnung";
			Grid_column_5.Name = "Grid_column_5";
			Grid_column_5.Width = 91;
			//
			// Grid_column_6
			//
			Grid_column_6.HeaderText = "Bezeichnung";
			Grid_column_6.Name = "Grid_column_6";
			Grid_column_6.Width = 90;
			//
			// Grid_column_7
			//
			Grid_column_7.HeaderText = "Postleitzahl";
			Grid_column_7.Name = "Grid_column_7";
			Grid_column_7.Width = 68;
			//
			// Grid_column_8
			//
			Grid_column_8.HeaderText = "Ort";
			Grid_column_8.Name = "Grid_column_8";
			Grid_column_8.Width = 63;
			//
			// Grid_column_9
			//
			Grid_column_9.HeaderText = "Straße";
			Grid_column_9.Name = "Grid_column_9";
			Grid_column_9.Width = 96;
			//
			// Grid_column_10
			//
			Grid_column_10.HeaderText = "Sitz";
			Grid_column_10.Name = "Grid_column_10";
			Grid_column_10.Width = 55;
			//
			// Grid_column_11
			//
			Grid_column_11.HeaderText = "Branche";
			Grid_column_11.MinimumWidth = 50;
			Grid_column_11.Name = "Grid_column_11";
			Grid_column_11.Width = 50;
			//
			// Grid_column_12
			//
			Grid_column_12.HeaderText = "Firma für Mehrfirmenverarb.";
			Grid_column_12.Name = "Grid_column_12";
			//
			// Grid_column_13
			//
			Grid_column_13.HeaderText = "Übergeordnet für Konsolidierung";
			Grid_column_13.Name = "Grid_column_13";
			//
			// TVCompanyFoundationListFrame
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(Panel_Aligner);
			this.Controls.Add(ActionList1);
			this.Controls.Add(VTranslator1);
			this.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVCompanyFoundationListFrame";
			this.Size = new System.Drawing.Size(793, 450);
			Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(Grid)).EndInit();
			TablePopupMenu.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.TabSheet1.ResumeLayout(false);
			this.TabSheet1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(VTranslator1)).EndInit();
			this.ResumeLayout(false);
		}
		
		#region handler_lab
		private void DeleteActionExecute(object Sender, System.EventArgs e) {
  if (mState != null) {
     mState.mController.Delete();
  }
}
		private void DetailActionExecute(object Sender, System.EventArgs e) {
  if (mState != null) {
     mState.mController.NextPage();
  }
}
		private void NewActionExecute(object Sender, System.EventArgs e) {
  if (mState != null) {
     mState.mController.Create();
  }
}
		private void EffectiveActionExecute(object Sender, System.EventArgs e) {
  if (mState != null) {
     mState.EffectiveList();
  }
}
		private void HistoryActionExecute(object Sender, System.EventArgs e) {
  if (mState != null) {
     mState.HistoryList();
  }
}
		#endregion
	}
}
