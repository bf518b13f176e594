namespace VFormulaSession
{
    using Burkovsky.Controls;
    using VarCom10;

    public class TVSumDetailListFrame : ImageListUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSumDetailListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.COL_VALUE_VARIABLE = new VarCom10.VDataGridEditColumn();
            this.COL_DESCRIPTION = new VarCom10.VDataGridEditColumn();
            this.COL_TYPE = new VarCom10.VDataGridEditColumn();
            this.COL_VALUE = new VarCom10.VDataGridEditColumn();
            this.COL_VALUE_FIX = new VarCom10.VDataGridEditColumn();
            this.COL_VALUE_VAR = new VarCom10.VDataGridEditColumn();
            this.COL_VALUE_QUANTITY = new VarCom10.VDataGridEditColumn();
            this.COL_NOTE = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.VPanel1 = new VarCom10.TVPanel();
            this.VLabel26 = new VarCom10.TVLabel();
            this.VLabel27 = new VarCom10.TVLabel();
            this.VLabel28 = new VarCom10.TVLabel();
            this.VLabel29 = new VarCom10.TVLabel();
            this.VLabel30 = new VarCom10.TVLabel();
            this.VLabel31 = new VarCom10.TVLabel();
            this.VLabel32 = new VarCom10.TVLabel();
            this.VLabel33 = new VarCom10.TVLabel();
            this.VLabel34 = new VarCom10.TVLabel();
            this.VLabel35 = new VarCom10.TVLabel();
            this.VLabel36 = new VarCom10.TVLabel();
            this.VLabel37 = new VarCom10.TVLabel();
            this.VLabel38 = new VarCom10.TVLabel();
            this.VLabel39 = new VarCom10.TVLabel();
            this.VLabel40 = new VarCom10.TVLabel();
            this.FormCostCentreVEdit = new VarCom10.TVEdit();
            this.FromCostUnitVEdit = new VarCom10.TVEdit();
            this.ToCostCentreVEdit = new VarCom10.TVEdit();
            this.ToCostUnitVEdit = new VarCom10.TVEdit();
            this.FormulaVariantVEdit = new VarCom10.TVEdit();
            this.FormulaStepVEdit = new VarCom10.TVEdit();
            this.DescriptionVEdit = new VarCom10.TVEdit();
            this.ResultCostTypeVEdit = new VarCom10.TVEdit();
            this.ResultMeasureVEdit = new VarCom10.TVEdit();
            this.CostCentreDiffVEdit = new VarCom10.TVEdit();
            this.CostUnitDiffVEdit = new VarCom10.TVEdit();
            this.AmountVNumberField = new VarCom10.TVNumberField();
            this.AmountFixVNumberField = new VarCom10.TVNumberField();
            this.AmountVarVNumberField = new VarCom10.TVNumberField();
            this.FormulaVMemo = new VarCom10.TVMemo();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new VarCom10.TVTranslator();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.VPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.VPanel1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(768, 497);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            this.Grid.AllowUserToOrderColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_VALUE_VARIABLE,
            this.COL_DESCRIPTION,
            this.COL_TYPE,
            this.COL_VALUE,
            this.COL_VALUE_FIX,
            this.COL_VALUE_VAR,
            this.COL_VALUE_QUANTITY,
            this.COL_NOTE});
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = this.VImageList1;
            this.Grid.Location = new System.Drawing.Point(0, 281);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = true;
            this.Grid.Size = new System.Drawing.Size(768, 216);
            this.Grid.Sortable = false;
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            this.Grid.OnCanEditCell += new OnCanEditCellEvent(GridCanEditCell);
            // 
            // COL_VALUE_VARIABLE
            // 
            this.COL_VALUE_VARIABLE.HeaderText = "VALUE_VARIABLE";
            this.COL_VALUE_VARIABLE.Name = "COL_VALUE_VARIABLE";
            this.COL_VALUE_VARIABLE.ReadOnly = true;
            this.COL_VALUE_VARIABLE.Width = 176;
            // 
            // COL_DESCRIPTION
            // 
            this.COL_DESCRIPTION.HeaderText = "DESCRIPTION";
            this.COL_DESCRIPTION.Name = "COL_DESCRIPTION";
            this.COL_DESCRIPTION.ReadOnly = true;
            this.COL_DESCRIPTION.Width = 236;
            // 
            // COL_TYPE
            // 
            this.COL_TYPE.HeaderText = "TYPE";
            this.COL_TYPE.Name = "COL_TYPE";
            this.COL_TYPE.ReadOnly = true;
            // 
            // COL_VALUE
            // 
            this.COL_VALUE.HeaderText = "VALUE";
            this.COL_VALUE.Name = "COL_VALUE";
            this.COL_VALUE.ReadOnly = true;
            this.COL_VALUE.Width = 85;
            // 
            // COL_VALUE_FIX
            // 
            this.COL_VALUE_FIX.HeaderText = "VALUE_FIX";
            this.COL_VALUE_FIX.Name = "COL_VALUE_FIX";
            this.COL_VALUE_FIX.ReadOnly = true;
            this.COL_VALUE_FIX.Width = 82;
            // 
            // COL_VALUE_VAR
            // 
            this.COL_VALUE_VAR.HeaderText = "VALUE_VAR";
            this.COL_VALUE_VAR.Name = "COL_VALUE_VAR";
            this.COL_VALUE_VAR.ReadOnly = true;
            this.COL_VALUE_VAR.Width = 88;
            // 
            // COL_VALUE_QUANTITY
            // 
            this.COL_VALUE_QUANTITY.HeaderText = "VALUE_QUANTITY";
            this.COL_VALUE_QUANTITY.Name = "COL_VALUE_QUANTITY";
            this.COL_VALUE_QUANTITY.ReadOnly = true;
            this.COL_VALUE_QUANTITY.Width = 64;
            // 
            // COL_NOTE
            // 
            this.COL_NOTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.COL_NOTE.HeaderText = "NOTE";
            this.COL_NOTE.MinimumWidth = 100;
            this.COL_NOTE.Name = "COL_NOTE";
            this.COL_NOTE.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.ShowImageMargin = false;
            this.TablePopupMenu.Size = new System.Drawing.Size(128, 92);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.Image = ((System.Drawing.Image)(resources.GetObject("New1.Image")));
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(127, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(127, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.Image = ((System.Drawing.Image)(resources.GetObject("Delete1.Image")));
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(127, 22);
            this.Delete1.Text = "Delete";
            // 
            // VImageList1
            // 
            this.VImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("VImageList1.ImageStream")));
            this.VImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The image strip of the shipped resources is not here; the key names apply only when it is.
            if (this.VImageList1.Images.Count > 0) {
            this.VImageList1.Images.SetKeyName(0, "41.bmp");
            this.VImageList1.Images.SetKeyName(1, "42.bmp");
            this.VImageList1.Images.SetKeyName(2, "0.bmp");
            this.VImageList1.Images.SetKeyName(3, "1.bmp");
            this.VImageList1.Images.SetKeyName(4, "2.bmp");
            this.VImageList1.Images.SetKeyName(5, "3.bmp");
            this.VImageList1.Images.SetKeyName(6, "5.bmp");
            this.VImageList1.Images.SetKeyName(7, "6.bmp");
            this.VImageList1.Images.SetKeyName(8, "7.bmp");
            this.VImageList1.Images.SetKeyName(9, "8.bmp");
            this.VImageList1.Images.SetKeyName(10, "9.bmp");
            this.VImageList1.Images.SetKeyName(11, "10.bmp");
            this.VImageList1.Images.SetKeyName(12, "11.bmp");
            this.VImageList1.Images.SetKeyName(13, "12.bmp");
            this.VImageList1.Images.SetKeyName(14, "13.bmp");
            this.VImageList1.Images.SetKeyName(15, "14.bmp");
            this.VImageList1.Images.SetKeyName(16, "15.bmp");
            this.VImageList1.Images.SetKeyName(17, "19.bmp");
            this.VImageList1.Images.SetKeyName(18, "20.bmp");
            this.VImageList1.Images.SetKeyName(19, "21.bmp");
            this.VImageList1.Images.SetKeyName(20, "22.bmp");
            this.VImageList1.Images.SetKeyName(21, "37.bmp");
            }
            // 
            // VPanel1
            // 
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Controls.Add(this.VLabel26);
            this.VPanel1.Controls.Add(this.VLabel27);
            this.VPanel1.Controls.Add(this.VLabel28);
            this.VPanel1.Controls.Add(this.VLabel29);
            this.VPanel1.Controls.Add(this.VLabel30);
            this.VPanel1.Controls.Add(this.VLabel31);
            this.VPanel1.Controls.Add(this.VLabel32);
            this.VPanel1.Controls.Add(this.VLabel33);
            this.VPanel1.Controls.Add(this.VLabel34);
            this.VPanel1.Controls.Add(this.VLabel35);
            this.VPanel1.Controls.Add(this.VLabel36);
            this.VPanel1.Controls.Add(this.VLabel37);
            this.VPanel1.Controls.Add(this.VLabel38);
            this.VPanel1.Controls.Add(this.VLabel39);
            this.VPanel1.Controls.Add(this.VLabel40);
            this.VPanel1.Controls.Add(this.FormCostCentreVEdit);
            this.VPanel1.Controls.Add(this.FromCostUnitVEdit);
            this.VPanel1.Controls.Add(this.ToCostCentreVEdit);
            this.VPanel1.Controls.Add(this.ToCostUnitVEdit);
            this.VPanel1.Controls.Add(this.FormulaVariantVEdit);
            this.VPanel1.Controls.Add(this.FormulaStepVEdit);
            this.VPanel1.Controls.Add(this.DescriptionVEdit);
            this.VPanel1.Controls.Add(this.ResultCostTypeVEdit);
            this.VPanel1.Controls.Add(this.ResultMeasureVEdit);
            this.VPanel1.Controls.Add(this.CostCentreDiffVEdit);
            this.VPanel1.Controls.Add(this.CostUnitDiffVEdit);
            this.VPanel1.Controls.Add(this.AmountVNumberField);
            this.VPanel1.Controls.Add(this.AmountFixVNumberField);
            this.VPanel1.Controls.Add(this.AmountVarVNumberField);
            this.VPanel1.Controls.Add(this.FormulaVMemo);
            this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPanel1.Location = new System.Drawing.Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new System.Drawing.Size(768, 281);
            this.VPanel1.TabIndex = 1;
            this.VPanel1.Text = null;
            // 
            // VLabel26
            // 
            this.VLabel26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel26.AutoTruncate = true;
            this.VLabel26.BackColor = System.Drawing.Color.Transparent;
            this.VLabel26.CheckBox = null;
            this.VLabel26.FocusControl = null;
            this.VLabel26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel26.Location = new System.Drawing.Point(78, 16);
            this.VLabel26.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel26.Name = "VLabel26";
            this.VLabel26.Size = new System.Drawing.Size(92, 13);
            this.VLabel26.TabIndex = 1;
            this.VLabel26.Text = "From Cost Centre";
            this.VLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel27
            // 
            this.VLabel27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel27.AutoTruncate = true;
            this.VLabel27.BackColor = System.Drawing.Color.Transparent;
            this.VLabel27.CheckBox = null;
            this.VLabel27.FocusControl = null;
            this.VLabel27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel27.Location = new System.Drawing.Point(92, 37);
            this.VLabel27.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel27.Name = "VLabel27";
            this.VLabel27.Size = new System.Drawing.Size(78, 13);
            this.VLabel27.TabIndex = 2;
            this.VLabel27.Text = "From Cost Unit";
            this.VLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel28
            // 
            this.VLabel28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel28.AutoTruncate = true;
            this.VLabel28.BackColor = System.Drawing.Color.Transparent;
            this.VLabel28.CheckBox = null;
            this.VLabel28.FocusControl = null;
            this.VLabel28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel28.Location = new System.Drawing.Point(90, 59);
            this.VLabel28.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel28.Name = "VLabel28";
            this.VLabel28.Size = new System.Drawing.Size(80, 13);
            this.VLabel28.TabIndex = 3;
            this.VLabel28.Text = "To Cost Centre";
            this.VLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel29
            // 
            this.VLabel29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel29.AutoTruncate = true;
            this.VLabel29.BackColor = System.Drawing.Color.Transparent;
            this.VLabel29.CheckBox = null;
            this.VLabel29.FocusControl = null;
            this.VLabel29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel29.Location = new System.Drawing.Point(104, 82);
            this.VLabel29.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel29.Name = "VLabel29";
            this.VLabel29.Size = new System.Drawing.Size(66, 13);
            this.VLabel29.TabIndex = 4;
            this.VLabel29.Text = "To Cost Unit";
            this.VLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel30
            // 
            this.VLabel30.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel30.AutoTruncate = true;
            this.VLabel30.BackColor = System.Drawing.Color.Transparent;
            this.VLabel30.CheckBox = null;
            this.VLabel30.FocusControl = null;
            this.VLabel30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel30.Location = new System.Drawing.Point(99, 104);
            this.VLabel30.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel30.Name = "VLabel30";
            this.VLabel30.Size = new System.Drawing.Size(71, 13);
            this.VLabel30.TabIndex = 5;
            this.VLabel30.Text = "Total Amount";
            this.VLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel31
            // 
            this.VLabel31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel31.AutoTruncate = true;
            this.VLabel31.BackColor = System.Drawing.Color.Transparent;
            this.VLabel31.CheckBox = null;
            this.VLabel31.FocusControl = null;
            this.VLabel31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel31.Location = new System.Drawing.Point(111, 126);
            this.VLabel31.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel31.Name = "VLabel31";
            this.VLabel31.Size = new System.Drawing.Size(59, 13);
            this.VLabel31.TabIndex = 6;
            this.VLabel31.Text = "Amount fix";
            this.VLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel32
            // 
            this.VLabel32.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel32.AutoTruncate = true;
            this.VLabel32.BackColor = System.Drawing.Color.Transparent;
            this.VLabel32.CheckBox = null;
            this.VLabel32.FocusControl = null;
            this.VLabel32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel32.Location = new System.Drawing.Point(107, 148);
            this.VLabel32.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel32.Name = "VLabel32";
            this.VLabel32.Size = new System.Drawing.Size(63, 13);
            this.VLabel32.TabIndex = 7;
            this.VLabel32.Text = "Amount var";
            this.VLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel33
            // 
            this.VLabel33.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel33.AutoTruncate = true;
            this.VLabel33.BackColor = System.Drawing.Color.Transparent;
            this.VLabel33.CheckBox = null;
            this.VLabel33.FocusControl = null;
            this.VLabel33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel33.Location = new System.Drawing.Point(459, 16);
            this.VLabel33.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel33.Name = "VLabel33";
            this.VLabel33.Size = new System.Drawing.Size(79, 13);
            this.VLabel33.TabIndex = 8;
            this.VLabel33.Text = "FormulaVariant";
            this.VLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel34
            // 
            this.VLabel34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel34.AutoTruncate = true;
            this.VLabel34.BackColor = System.Drawing.Color.Transparent;
            this.VLabel34.CheckBox = null;
            this.VLabel34.FocusControl = null;
            this.VLabel34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel34.Location = new System.Drawing.Point(468, 37);
            this.VLabel34.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel34.Name = "VLabel34";
            this.VLabel34.Size = new System.Drawing.Size(70, 13);
            this.VLabel34.TabIndex = 9;
            this.VLabel34.Text = "Formula Step";
            this.VLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel35
            // 
            this.VLabel35.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel35.AutoTruncate = true;
            this.VLabel35.BackColor = System.Drawing.Color.Transparent;
            this.VLabel35.CheckBox = null;
            this.VLabel35.FocusControl = null;
            this.VLabel35.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel35.Location = new System.Drawing.Point(478, 59);
            this.VLabel35.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel35.Name = "VLabel35";
            this.VLabel35.Size = new System.Drawing.Size(60, 13);
            this.VLabel35.TabIndex = 10;
            this.VLabel35.Text = "Description";
            this.VLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel36
            // 
            this.VLabel36.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel36.AutoTruncate = true;
            this.VLabel36.BackColor = System.Drawing.Color.Transparent;
            this.VLabel36.CheckBox = null;
            this.VLabel36.FocusControl = null;
            this.VLabel36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel36.Location = new System.Drawing.Point(449, 82);
            this.VLabel36.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel36.Name = "VLabel36";
            this.VLabel36.Size = new System.Drawing.Size(89, 13);
            this.VLabel36.TabIndex = 11;
            this.VLabel36.Text = "Result Cost Type";
            this.VLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel37
            // 
            this.VLabel37.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel37.AutoTruncate = true;
            this.VLabel37.BackColor = System.Drawing.Color.Transparent;
            this.VLabel37.CheckBox = null;
            this.VLabel37.FocusControl = null;
            this.VLabel37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel37.Location = new System.Drawing.Point(457, 104);
            this.VLabel37.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel37.Name = "VLabel37";
            this.VLabel37.Size = new System.Drawing.Size(81, 13);
            this.VLabel37.TabIndex = 12;
            this.VLabel37.Text = "Result Measure";
            this.VLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel38
            // 
            this.VLabel38.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel38.AutoTruncate = true;
            this.VLabel38.BackColor = System.Drawing.Color.Transparent;
            this.VLabel38.CheckBox = null;
            this.VLabel38.FocusControl = null;
            this.VLabel38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel38.Location = new System.Drawing.Point(427, 126);
            this.VLabel38.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel38.Name = "VLabel38";
            this.VLabel38.Size = new System.Drawing.Size(111, 13);
            this.VLabel38.TabIndex = 13;
            this.VLabel38.Text = "Different Cost Centre";
            this.VLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel39
            // 
            this.VLabel39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel39.AutoTruncate = true;
            this.VLabel39.BackColor = System.Drawing.Color.Transparent;
            this.VLabel39.CheckBox = null;
            this.VLabel39.FocusControl = null;
            this.VLabel39.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel39.Location = new System.Drawing.Point(441, 148);
            this.VLabel39.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel39.Name = "VLabel39";
            this.VLabel39.Size = new System.Drawing.Size(97, 13);
            this.VLabel39.TabIndex = 14;
            this.VLabel39.Text = "Different Cost Unit";
            this.VLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel40
            // 
            this.VLabel40.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel40.AutoTruncate = true;
            this.VLabel40.BackColor = System.Drawing.Color.Transparent;
            this.VLabel40.CheckBox = null;
            this.VLabel40.FocusControl = null;
            this.VLabel40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel40.Location = new System.Drawing.Point(125, 174);
            this.VLabel40.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel40.Name = "VLabel40";
            this.VLabel40.Size = new System.Drawing.Size(45, 13);
            this.VLabel40.TabIndex = 15;
            this.VLabel40.Text = "Formula";
            this.VLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormCostCentreVEdit
            // 
            this.FormCostCentreVEdit.Location = new System.Drawing.Point(180, 10);
            this.FormCostCentreVEdit.Name = "FormCostCentreVEdit";
            this.FormCostCentreVEdit.ReadOnly = true;
            this.FormCostCentreVEdit.Required = false;
            this.FormCostCentreVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormCostCentreVEdit.Size = new System.Drawing.Size(160, 21);
            this.FormCostCentreVEdit.TabIndex = 0;
            // 
            // FromCostUnitVEdit
            // 
            this.FromCostUnitVEdit.Location = new System.Drawing.Point(180, 33);
            this.FromCostUnitVEdit.Name = "FromCostUnitVEdit";
            this.FromCostUnitVEdit.ReadOnly = true;
            this.FromCostUnitVEdit.Required = false;
            this.FromCostUnitVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FromCostUnitVEdit.Size = new System.Drawing.Size(160, 21);
            this.FromCostUnitVEdit.TabIndex = 1;
            // 
            // ToCostCentreVEdit
            // 
            this.ToCostCentreVEdit.Location = new System.Drawing.Point(180, 56);
            this.ToCostCentreVEdit.Name = "ToCostCentreVEdit";
            this.ToCostCentreVEdit.ReadOnly = true;
            this.ToCostCentreVEdit.Required = false;
            this.ToCostCentreVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ToCostCentreVEdit.Size = new System.Drawing.Size(160, 21);
            this.ToCostCentreVEdit.TabIndex = 2;
            // 
            // ToCostUnitVEdit
            // 
            this.ToCostUnitVEdit.Location = new System.Drawing.Point(180, 78);
            this.ToCostUnitVEdit.Name = "ToCostUnitVEdit";
            this.ToCostUnitVEdit.ReadOnly = true;
            this.ToCostUnitVEdit.Required = false;
            this.ToCostUnitVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ToCostUnitVEdit.Size = new System.Drawing.Size(160, 21);
            this.ToCostUnitVEdit.TabIndex = 3;
            // 
            // FormulaVariantVEdit
            // 
            this.FormulaVariantVEdit.Location = new System.Drawing.Point(546, 10);
            this.FormulaVariantVEdit.Name = "FormulaVariantVEdit";
            this.FormulaVariantVEdit.ReadOnly = true;
            this.FormulaVariantVEdit.Required = false;
            this.FormulaVariantVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormulaVariantVEdit.Size = new System.Drawing.Size(160, 21);
            this.FormulaVariantVEdit.TabIndex = 4;
            // 
            // FormulaStepVEdit
            // 
            this.FormulaStepVEdit.Location = new System.Drawing.Point(546, 33);
            this.FormulaStepVEdit.Name = "FormulaStepVEdit";
            this.FormulaStepVEdit.ReadOnly = true;
            this.FormulaStepVEdit.Required = false;
            this.FormulaStepVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormulaStepVEdit.Size = new System.Drawing.Size(160, 21);
            this.FormulaStepVEdit.TabIndex = 5;
            // 
            // DescriptionVEdit
            // 
            this.DescriptionVEdit.Location = new System.Drawing.Point(546, 56);
            this.DescriptionVEdit.Name = "DescriptionVEdit";
            this.DescriptionVEdit.ReadOnly = true;
            this.DescriptionVEdit.Required = false;
            this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DescriptionVEdit.Size = new System.Drawing.Size(160, 21);
            this.DescriptionVEdit.TabIndex = 6;
            // 
            // ResultCostTypeVEdit
            // 
            this.ResultCostTypeVEdit.Location = new System.Drawing.Point(546, 78);
            this.ResultCostTypeVEdit.Name = "ResultCostTypeVEdit";
            this.ResultCostTypeVEdit.ReadOnly = true;
            this.ResultCostTypeVEdit.Required = false;
            this.ResultCostTypeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ResultCostTypeVEdit.Size = new System.Drawing.Size(160, 21);
            this.ResultCostTypeVEdit.TabIndex = 7;
            // 
            // ResultMeasureVEdit
            // 
            this.ResultMeasureVEdit.Location = new System.Drawing.Point(546, 100);
            this.ResultMeasureVEdit.Name = "ResultMeasureVEdit";
            this.ResultMeasureVEdit.ReadOnly = true;
            this.ResultMeasureVEdit.Required = false;
            this.ResultMeasureVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ResultMeasureVEdit.Size = new System.Drawing.Size(160, 21);
            this.ResultMeasureVEdit.TabIndex = 8;
            // 
            // CostCentreDiffVEdit
            // 
            this.CostCentreDiffVEdit.Location = new System.Drawing.Point(546, 123);
            this.CostCentreDiffVEdit.Name = "CostCentreDiffVEdit";
            this.CostCentreDiffVEdit.ReadOnly = true;
            this.CostCentreDiffVEdit.Required = false;
            this.CostCentreDiffVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CostCentreDiffVEdit.Size = new System.Drawing.Size(160, 21);
            this.CostCentreDiffVEdit.TabIndex = 9;
            // 
            // CostUnitDiffVEdit
            // 
            this.CostUnitDiffVEdit.Location = new System.Drawing.Point(546, 146);
            this.CostUnitDiffVEdit.Name = "CostUnitDiffVEdit";
            this.CostUnitDiffVEdit.ReadOnly = true;
            this.CostUnitDiffVEdit.Required = false;
            this.CostUnitDiffVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CostUnitDiffVEdit.Size = new System.Drawing.Size(160, 21);
            this.CostUnitDiffVEdit.TabIndex = 10;
            // 
            // AmountVNumberField
            // 
            this.AmountVNumberField.DecimalPlaces = 2;
            this.AmountVNumberField.EmptyValueAllowed = false;
            this.AmountVNumberField.IntegerOnly = false;
            this.AmountVNumberField.Location = new System.Drawing.Point(180, 100);
            this.AmountVNumberField.MinDigits = 0;
            this.AmountVNumberField.Name = "AmountVNumberField";
            this.AmountVNumberField.PositiveValuesOnly = true;
            this.AmountVNumberField.ReadOnly = true;
            this.AmountVNumberField.Required = false;
            this.AmountVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AmountVNumberField.ShowThousandSeparator = true;
            this.AmountVNumberField.ShowZero = false;
            this.AmountVNumberField.Size = new System.Drawing.Size(161, 21);
            this.AmountVNumberField.TabIndex = 11;
            this.AmountVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AmountFixVNumberField
            // 
            this.AmountFixVNumberField.DecimalPlaces = 2;
            this.AmountFixVNumberField.EmptyValueAllowed = false;
            this.AmountFixVNumberField.IntegerOnly = false;
            this.AmountFixVNumberField.Location = new System.Drawing.Point(180, 122);
            this.AmountFixVNumberField.MinDigits = 0;
            this.AmountFixVNumberField.Name = "AmountFixVNumberField";
            this.AmountFixVNumberField.PositiveValuesOnly = true;
            this.AmountFixVNumberField.ReadOnly = true;
            this.AmountFixVNumberField.Required = false;
            this.AmountFixVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AmountFixVNumberField.ShowThousandSeparator = true;
            this.AmountFixVNumberField.ShowZero = false;
            this.AmountFixVNumberField.Size = new System.Drawing.Size(161, 21);
            this.AmountFixVNumberField.TabIndex = 12;
            this.AmountFixVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AmountVarVNumberField
            // 
            this.AmountVarVNumberField.DecimalPlaces = 2;
            this.AmountVarVNumberField.EmptyValueAllowed = false;
            this.AmountVarVNumberField.IntegerOnly = false;
            this.AmountVarVNumberField.Location = new System.Drawing.Point(180, 144);
            this.AmountVarVNumberField.MinDigits = 0;
            this.AmountVarVNumberField.Name = "AmountVarVNumberField";
            this.AmountVarVNumberField.PositiveValuesOnly = true;
            this.AmountVarVNumberField.ReadOnly = true;
            this.AmountVarVNumberField.Required = false;
            this.AmountVarVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AmountVarVNumberField.ShowThousandSeparator = true;
            this.AmountVarVNumberField.ShowZero = false;
            this.AmountVarVNumberField.Size = new System.Drawing.Size(161, 21);
            this.AmountVarVNumberField.TabIndex = 13;
            this.AmountVarVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FormulaVMemo
            // 
            this.FormulaVMemo.Location = new System.Drawing.Point(180, 174);
            this.FormulaVMemo.MaxLines = -1;
            this.FormulaVMemo.Multiline = true;
            this.FormulaVMemo.Name = "FormulaVMemo";
            this.FormulaVMemo.ReadOnly = true;
            this.FormulaVMemo.Required = false;
            this.FormulaVMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormulaVMemo.Size = new System.Drawing.Size(527, 89);
            this.FormulaVMemo.TabIndex = 14;
            this.FormulaVMemo.WordWrap = false;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.VImageList1;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(248, 48);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ImageIndex = 7;
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            // 
            // DetailAction
            // 
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ImageIndex = 32;
            this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ImageIndex = 10;
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(152, 48);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "SumDetail";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // TVSumDetailListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVSumDetailListFrame";
            this.Size = new System.Drawing.Size(768, 497);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);
        }

        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().NextPage();
            }
        }

        private void DeleteActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().Delete();
            }
        }

        private void NewActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().Create();
            }
        }

        private void GridCanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
        {
            CanEdit = false;
        }

        #region Constructor, Destructor, Dispose
        public TVSumDetailListFrame()
        {
            bool flag1 = false;
            try
            {
                this.InitializeComponent();
                flag1 = true;
            }
            finally
            {
                if (!flag1)
                {
                    this.Dispose(true);
                }
            }
        }

        public TVPanel Panel_Aligner;
        public VStateGrid Grid;
        public TVPanel VPanel1;
        public TVLabel VLabel26;
        public TVLabel VLabel27;
        public TVLabel VLabel28;
        public TVLabel VLabel29;
        public TVLabel VLabel30;
        public TVLabel VLabel31;
        public TVLabel VLabel32;
        public TVLabel VLabel33;
        public TVLabel VLabel34;
        public TVLabel VLabel35;
        public TVLabel VLabel36;
        public TVLabel VLabel37;
        public TVLabel VLabel38;
        public TVLabel VLabel39;
        public TVLabel VLabel40;
        public TVEdit FormCostCentreVEdit;
        public TVEdit FromCostUnitVEdit;
        public TVEdit ToCostCentreVEdit;
        public TVEdit ToCostUnitVEdit;
        public TVEdit FormulaVariantVEdit;
        public TVEdit FormulaStepVEdit;
        public TVEdit DescriptionVEdit;
        public TVEdit ResultCostTypeVEdit;
        public TVEdit ResultMeasureVEdit;
        public TVEdit CostCentreDiffVEdit;
        public TVEdit CostUnitDiffVEdit;
        public TVNumberField AmountVNumberField;
        public TVNumberField AmountFixVNumberField;
        public TVNumberField AmountVarVNumberField;
        public TVMemo FormulaVMemo;
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
        public System.Windows.Forms.ToolStripMenuItem New1;
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        public System.Windows.Forms.ToolStripMenuItem Delete1;
        public TVTranslator ListTranslator;
        public System.Windows.Forms.ImageList VImageList1;
        public VDataGridEditColumn COL_VALUE_VARIABLE;
        public VDataGridEditColumn COL_DESCRIPTION;
        public VDataGridEditColumn COL_TYPE;
        public VDataGridEditColumn COL_VALUE;
        public VDataGridEditColumn COL_VALUE_FIX;
        public VDataGridEditColumn COL_VALUE_VAR;
        public VDataGridEditColumn COL_VALUE_QUANTITY;
        public VDataGridEditColumn COL_NOTE;
        protected SumDetailListState mState;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose2(disposing);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        private void Dispose2(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
        }

        #endregion

        public void SetState(SumDetailListState state)
        {
            this.mState = state;
        }
    }
}
