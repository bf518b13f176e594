/*
 * A WinForms user control that lists costing quantity activity records in a read-only,
 * virtual-mode grid below filter fields for a transaction date range, sender and receiver cost
 * centres and a cost unit. The control holds almost no logic of its own. It hands grid cell
 * values, formatting, double-clicks, sorting and the lookup buttons to a
 * CostingQuantityActivityListState supplied through SetState. The New, Detail and Delete actions
 * go to that state's controller. Each handler does nothing until a state is set, so the frame can
 * be built and shown before SetState is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VarCom10;
using Burkovsky.Controls;
using VWE.Framework.Base.Controls;

namespace VCostingQuantity
{
    public class TVCostingQuantityActivityListFrame : ImageListUserControl
    {
        public TVPanel Panel_Aligner;
        public TVPanel VPanel1;
        public TVLabel VLabel1;
        public TVLabel VLabel3;
        public TVEdit CodeEdit;
        public TVEdit DescriptionEdit;
        public TVPanel VPanel2;
        public TVPageControl VPageControl1;
        public TabPage TntTabSheet1;
        public TVLabel VLabel2;
        public TVLabel VLabel5;
        public TVLabel VLabel4;
        public TVLabel VLabel6;
        public TVLabel VLabel7;
        public TVDateField TransactionFromDateField;
        public TVEditPanel CCFromEditPanel;
        public TVDateField TransactionToDateField;
        public TVEditPanel CCToEditPanel;
        public TVEditPanel CUEditPanel;
        public DBGrid Grid;
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public ContextMenuStrip TablePopupMenu;
        public ToolStripMenuItem Detail1;
        public ToolStripMenuItem Delete1;
        public TVTranslator ListTranslator;
        private DataGridViewTextBoxColumn Grid_col_transaktionsdatum;
        private DataGridViewTextBoxColumn Grid_col_kst_ab;
        private DataGridViewTextBoxColumn Grid_col_kst_an;
        private DataGridViewTextBoxColumn Grid_col_ktr;
        private DataGridViewTextBoxColumn Grid_col_menge;
        private DataGridViewTextBoxColumn Grid_col_docdate;
        private DataGridViewTextBoxColumn Grid_col_belegnr;
        private DataGridViewTextBoxColumn Grid_col_seqno;
        private DataGridViewTextBoxColumn Grid_col_beschreibung;
        private DataGridViewCheckBoxColumn Grid_col_meng_bewert;
        private DataGridViewTextBoxColumn Grid_col_kost_bereich;
        private DataGridViewTextBoxColumn Grid_col_plan_variante;
        private DataGridViewCheckBoxColumn Grid_col_edited;
        private DataGridViewCheckBoxColumn Grid_col_evaluated;
        private DataGridViewTextBoxColumn Grid_col_actCostingType;
        private DataGridViewTextBoxColumn Grid_col_import_appl;
        private DataGridViewTextBoxColumn Grid_col_auftragsnummer;
        private DataGridViewTextBoxColumn Grid_col_interner_auftrag;
        private DataGridViewTextBoxColumn Grid_col_artikel;
        private DataGridViewTextBoxColumn Grid_col_resource;
        private DataGridViewTextBoxColumn Grid_col_arb_schritt;
        private DataGridViewTextBoxColumn Grid_col_kostensatzno;
        private DataGridViewTextBoxColumn Grid_col_alt_kostensatz;
        private DataGridViewTextBoxColumn Grid_col_debitor;
        private DataGridViewCheckBoxColumn Grid_col_manuell;
        private DataGridViewTextBoxColumn Grid_col_analcode_1;
        private DataGridViewTextBoxColumn Grid_col_analcode_2;
        private DataGridViewTextBoxColumn Grid_col_analcode_3;
        private DataGridViewTextBoxColumn Grid_col_analcode_4;
        private DataGridViewTextBoxColumn Grid_col_analcode_5;
        private DataGridViewTextBoxColumn Grid_col_analcode_6;
        private DataGridViewTextBoxColumn Grid_col_analcode_7;
        private DataGridViewTextBoxColumn Grid_col_analcode_8;
        private DataGridViewTextBoxColumn Grid_col_analcode_9;
        private DataGridViewTextBoxColumn Grid_col_analcode_10;
        private DBGridDefaultMenuStrip dbGridMenuStrip;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripMenuItem toolStripMenuItemDetail;
        private ToolStripMenuItem toolStripMenuItemDelete;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        /// <summary>
        /// Null until SetState is called; each event handler checks it before forwarding.
        /// </summary>
        protected CostingQuantityActivityListState mState;
        private System.ComponentModel.IContainer components;
        public ImageList VImageList1;
        private SharedImageList1 sharedImageList11;
        public TVCostingQuantityActivityListFrame()
        {
            // If InitializeComponent throws, the flag stays false and the finally block disposes
            // the partly built control before the exception propagates.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Replaces the state that receives all later events; passing null silences every handler
        /// again.
        /// </summary>
        public void SetState(CostingQuantityActivityListState state)
        {
            mState = state;
        }
        /// <summary>
        /// The container owns the menu strip, action list and image lists that were created with
        /// this.components, so disposing it releases them as well.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                IDisposable disposable = components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Panel_Aligner adds Grid first and the two top-docked panels after it; WinForms docks
        /// later-added controls first, so the Fill grid takes only the space the panels leave. The
        /// grid runs in virtual mode and stores no rows. The event args forwarded to the state
        /// carry column indexes, so the order of the columns array is the order the state sees.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewColumn[] columns = null;
            ToolStripItem[] items = null;
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVCostingQuantityActivityListFrame));
            this.Panel_Aligner = new TVPanel();
            this.Grid = new DBGrid();
            this.Grid_col_transaktionsdatum = new DataGridViewTextBoxColumn();
            this.Grid_col_kst_ab = new DataGridViewTextBoxColumn();
            this.Grid_col_kst_an = new DataGridViewTextBoxColumn();
            this.Grid_col_ktr = new DataGridViewTextBoxColumn();
            this.Grid_col_menge = new DataGridViewTextBoxColumn();
            this.Grid_col_docdate = new DataGridViewTextBoxColumn();
            this.Grid_col_belegnr = new DataGridViewTextBoxColumn();
            this.Grid_col_seqno = new DataGridViewTextBoxColumn();
            this.Grid_col_beschreibung = new DataGridViewTextBoxColumn();
            this.Grid_col_meng_bewert = new DataGridViewCheckBoxColumn();
            this.Grid_col_kost_bereich = new DataGridViewTextBoxColumn();
            this.Grid_col_plan_variante = new DataGridViewTextBoxColumn();
            this.Grid_col_edited = new DataGridViewCheckBoxColumn();
            this.Grid_col_evaluated = new DataGridViewCheckBoxColumn();
            this.Grid_col_actCostingType = new DataGridViewTextBoxColumn();
            this.Grid_col_import_appl = new DataGridViewTextBoxColumn();
            this.Grid_col_auftragsnummer = new DataGridViewTextBoxColumn();
            this.Grid_col_interner_auftrag = new DataGridViewTextBoxColumn();
            this.Grid_col_artikel = new DataGridViewTextBoxColumn();
            this.Grid_col_resource = new DataGridViewTextBoxColumn();
            this.Grid_col_arb_schritt = new DataGridViewTextBoxColumn();
            this.Grid_col_kostensatzno = new DataGridViewTextBoxColumn();
            this.Grid_col_alt_kostensatz = new DataGridViewTextBoxColumn();
            this.Grid_col_debitor = new DataGridViewTextBoxColumn();
            this.Grid_col_manuell = new DataGridViewCheckBoxColumn();
            this.Grid_col_analcode_1 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_2 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_3 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_4 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_5 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_6 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_7 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_8 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_9 = new DataGridViewTextBoxColumn();
            this.Grid_col_analcode_10 = new DataGridViewTextBoxColumn();
            this.dbGridMenuStrip = new DBGridDefaultMenuStrip(this.components);
            this.toolStripMenuItemNew = new ToolStripMenuItem();
            this.toolStripMenuItemDetail = new ToolStripMenuItem();
            this.toolStripMenuItemDelete = new ToolStripMenuItem();
            this.VPanel1 = new TVPanel();
            this.VLabel1 = new TVLabel();
            this.VLabel3 = new TVLabel();
            this.CodeEdit = new TVEdit();
            this.DescriptionEdit = new TVEdit();
            this.VPanel2 = new TVPanel();
            this.VPageControl1 = new TVPageControl();
            this.TntTabSheet1 = new TabPage();
            this.VLabel2 = new TVLabel();
            this.VLabel5 = new TVLabel();
            this.VLabel4 = new TVLabel();
            this.VLabel6 = new TVLabel();
            this.VLabel7 = new TVLabel();
            this.TransactionFromDateField = new TVDateField();
            this.CCFromEditPanel = new TVEditPanel();
            this.TransactionToDateField = new TVDateField();
            this.CCToEditPanel = new TVEditPanel();
            this.CUEditPanel = new TVEditPanel();
            this.ActionList1 = new TTntActionList(this.components);
            this.NewAction = new TTntAction();
            this.DetailAction = new TTntAction();
            this.DeleteAction = new TTntAction();
            this.ListTranslator = new TVTranslator();
            this.VImageList1 = new ImageList(this.components);
            this.sharedImageList11 = new global::VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Panel_Aligner.SuspendLayout();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.dbGridMenuStrip.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.VPanel2.SuspendLayout();
            this.VPageControl1.SuspendLayout();
            this.TntTabSheet1.SuspendLayout();
            ((ISupportInitialize)(this.ActionList1)).BeginInit();
            ((ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.VPanel1);
            this.Panel_Aligner.Controls.Add(this.VPanel2);
            this.Panel_Aligner.Dock = DockStyle.Fill;
            this.Panel_Aligner.Location = new Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new Size(896, 485);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToOrderColumns = true;
            style.BackColor = SystemColors.Info;
            style.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Grid.AlternatingRowsDefaultCellStyle = style;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.CanSaveSettings = false;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            columns = new DataGridViewColumn[] { 
            this.Grid_col_transaktionsdatum, this.Grid_col_kst_ab, this.Grid_col_kst_an, this.Grid_col_ktr, this.Grid_col_menge, this.Grid_col_docdate, this.Grid_col_belegnr, this.Grid_col_seqno, this.Grid_col_beschreibung, this.Grid_col_meng_bewert, 
            this.Grid_col_kost_bereich, this.Grid_col_plan_variante, this.Grid_col_edited, this.Grid_col_evaluated, this.Grid_col_actCostingType, this.Grid_col_import_appl, this.Grid_col_auftragsnummer, this.Grid_col_interner_auftrag, this.Grid_col_artikel, this.Grid_col_resource, 
            this.Grid_col_arb_schritt, this.Grid_col_kostensatzno, this.Grid_col_alt_kostensatz, this.Grid_col_debitor, this.Grid_col_manuell, this.Grid_col_analcode_1, this.Grid_col_analcode_2, this.Grid_col_analcode_3, this.Grid_col_analcode_4, this.Grid_col_analcode_5, 
            this.Grid_col_analcode_6, this.Grid_col_analcode_7, this.Grid_col_analcode_8, this.Grid_col_analcode_9, this.Grid_col_analcode_10 };
            this.Grid.Columns.AddRange(columns);
            this.Grid.ContextMenuStrip = this.dbGridMenuStrip;
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.Grid.Location = new Point(0, 0xa3);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Grid.RowTemplate.Height = 0x15;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new Size(0x380, 0x142);
            this.Grid.TabIndex = 0;
            this.Grid.VirtualMode = true;
            this.Grid.NeedSettingsInfo += new DBGridSaveSettingsHandler(this.Grid_NeedSettingsInfo);
            this.Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Grid_CellValueNeeded);
            this.Grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.Grid_ColumnHeaderMouseClick);
            this.Grid.MouseDoubleClick += new MouseEventHandler(this.Grid_MouseDoubleClick);
            this.Grid_col_transaktionsdatum.HeaderText = "Transaktionsdatum";
            this.Grid_col_transaktionsdatum.Name = "Grid_col_transaktionsdatum";
            this.Grid_col_transaktionsdatum.ReadOnly = true;
            this.Grid_col_transaktionsdatum.Width = 0x74;
            this.Grid_col_kst_ab.HeaderText = "Abgebende KST";
            this.Grid_col_kst_ab.Name = "Grid_col_kst_ab";
            this.Grid_col_kst_ab.ReadOnly = true;
            this.Grid_col_kst_an.HeaderText = "Empfangende KST";
            this.Grid_col_kst_an.Name = "Grid_col_kst_an";
            this.Grid_col_kst_an.ReadOnly = true;
            this.Grid_col_kst_an.Width = 0x5f;
            this.Grid_col_ktr.HeaderText = "Kostenträger";
            this.Grid_col_ktr.Name = "Grid_col_ktr";
            this.Grid_col_ktr.ReadOnly = true;
            this.Grid_col_ktr.Width = 0x57;
            this.Grid_col_menge.HeaderText = "Menge";
            this.Grid_col_menge.Name = "Grid_col_menge";
            this.Grid_col_menge.ReadOnly = true;
            this.Grid_col_menge.Width = 0x55;
            this.Grid_col_docdate.HeaderText = "Belegnummer";
            this.Grid_col_docdate.Name = "Grid_col_docdate";
            this.Grid_col_docdate.ReadOnly = true;
            this.Grid_col_docdate.Width = 0x49;
            this.Grid_col_belegnr.HeaderText = "DocDate";
            this.Grid_col_belegnr.Name = "Grid_col_belegnr";
            this.Grid_col_belegnr.ReadOnly = true;
            this.Grid_col_belegnr.Width = 0x69;
            this.Grid_col_seqno.HeaderText = "Sequenz- ummer";
            this.Grid_col_seqno.Name = "Grid_col_seqno";
            this.Grid_col_seqno.ReadOnly = true;
            this.Grid_col_seqno.Width = 0x67;
            this.Grid_col_beschreibung.HeaderText = "Beschreibung";
            this.Grid_col_beschreibung.Name = "Grid_col_beschreibung";
            this.Grid_col_beschreibung.ReadOnly = true;
            this.Grid_col_beschreibung.Width = 0x60;
            this.Grid_col_meng_bewert.HeaderText = "Sätze für Mengenbewertung";
            this.Grid_col_meng_bewert.Name = "Grid_col_meng_bewert";
            this.Grid_col_meng_bewert.ReadOnly = true;
            this.Grid_col_meng_bewert.Resizable = DataGridViewTriState.True;
            this.Grid_col_meng_bewert.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Grid_col_meng_bewert.Width = 0x40;
            this.Grid_col_kost_bereich.HeaderText = "Kostenbereich";
            this.Grid_col_kost_bereich.Name = "Grid_col_kost_bereich";
            this.Grid_col_kost_bereich.ReadOnly = true;
            this.Grid_col_kost_bereich.Width = 0x65;
            this.Grid_col_plan_variante.HeaderText = "Planvariante";
            this.Grid_col_plan_variante.Name = "Grid_col_plan_variante";
            this.Grid_col_plan_variante.ReadOnly = true;
            this.Grid_col_plan_variante.Width = 80;
            this.Grid_col_edited.HeaderText = "bearbeitet";
            this.Grid_col_edited.Name = "Grid_col_edited";
            this.Grid_col_edited.ReadOnly = true;
            this.Grid_col_edited.Resizable = DataGridViewTriState.True;
            this.Grid_col_edited.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Grid_col_edited.Width = 0x56;
            this.Grid_col_evaluated.HeaderText = "Doppelverrechnung";
            this.Grid_col_evaluated.Name = "Grid_col_evaluated";
            this.Grid_col_evaluated.ReadOnly = true;
            this.Grid_col_evaluated.Resizable = DataGridViewTriState.True;
            this.Grid_col_evaluated.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Grid_col_evaluated.Width = 0x40;
            this.Grid_col_actCostingType.HeaderText = "Herkunft";
            this.Grid_col_actCostingType.Name = "Grid_col_actCostingType";
            this.Grid_col_actCostingType.ReadOnly = true;
            this.Grid_col_actCostingType.Width = 0x40;
            this.Grid_col_import_appl.HeaderText = "Import- applikation";
            this.Grid_col_import_appl.Name = "Grid_col_import_appl";
            this.Grid_col_import_appl.ReadOnly = true;
            this.Grid_col_import_appl.Width = 0x40;
            this.Grid_col_auftragsnummer.HeaderText = "Auftrags- nummer";
            this.Grid_col_auftragsnummer.Name = "Grid_col_auftragsnummer";
            this.Grid_col_auftragsnummer.ReadOnly = true;
            this.Grid_col_auftragsnummer.Width = 0x45;
            this.Grid_col_interner_auftrag.HeaderText = "Interner Auftrag";
            this.Grid_col_interner_auftrag.Name = "Grid_col_interner_auftrag";
            this.Grid_col_interner_auftrag.ReadOnly = true;
            this.Grid_col_interner_auftrag.Width = 0x40;
            this.Grid_col_artikel.HeaderText = "Artikel";
            this.Grid_col_artikel.Name = "Grid_col_artikel";
            this.Grid_col_artikel.ReadOnly = true;
            this.Grid_col_artikel.Width = 0x58;
            this.Grid_col_resource.HeaderText = "Ressource";
            this.Grid_col_resource.Name = "Grid_col_resource";
            this.Grid_col_resource.ReadOnly = true;
            this.Grid_col_resource.Width = 0x40;
            this.Grid_col_arb_schritt.HeaderText = "Arbeitsschritt";
            this.Grid_col_arb_schritt.Name = "Grid_col_arb_schritt";
            this.Grid_col_arb_schritt.ReadOnly = true;
            this.Grid_col_arb_schritt.Width = 0x55;
            this.Grid_col_kostensatzno.HeaderText = "Kostensatz- nummer";
            this.Grid_col_kostensatzno.Name = "Grid_col_kostensatzno";
            this.Grid_col_kostensatzno.ReadOnly = true;
            this.Grid_col_kostensatzno.Width = 0x55;
            this.Grid_col_alt_kostensatz.HeaderText = "Alternativer Kostensatz";
            this.Grid_col_alt_kostensatz.Name = "Grid_col_alt_kostensatz";
            this.Grid_col_alt_kostensatz.ReadOnly = true;
            this.Grid_col_alt_kostensatz.Width = 0x55;
            this.Grid_col_debitor.HeaderText = "Debitor/Kreditor";
            this.Grid_col_debitor.Name = "Grid_col_debitor";
            this.Grid_col_debitor.ReadOnly = true;
            this.Grid_col_debitor.Width = 0x55;
            this.Grid_col_manuell.HeaderText = "Manuell bearbeitet";
            this.Grid_col_manuell.Name = "Grid_col_manuell";
            this.Grid_col_manuell.ReadOnly = true;
            this.Grid_col_manuell.Resizable = DataGridViewTriState.True;
            this.Grid_col_manuell.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Grid_col_manuell.Width = 0x55;
            this.Grid_col_analcode_1.HeaderText = "Analysecode 1";
            this.Grid_col_analcode_1.Name = "Grid_col_analcode_1";
            this.Grid_col_analcode_1.ReadOnly = true;
            this.Grid_col_analcode_1.Width = 0x55;
            this.Grid_col_analcode_2.HeaderText = "Analysecode 2";
            this.Grid_col_analcode_2.Name = "Grid_col_analcode_2";
            this.Grid_col_analcode_2.ReadOnly = true;
            this.Grid_col_analcode_2.Width = 0x55;
            this.Grid_col_analcode_3.HeaderText = "Analysecode 3";
            this.Grid_col_analcode_3.Name = "Grid_col_analcode_3";
            this.Grid_col_analcode_3.ReadOnly = true;
            this.Grid_col_analcode_3.Width = 0x55;
            this.Grid_col_analcode_4.HeaderText = "Analysecode 4";
            this.Grid_col_analcode_4.Name = "Grid_col_analcode_4";
            this.Grid_col_analcode_4.ReadOnly = true;
            this.Grid_col_analcode_4.Width = 0x55;
            this.Grid_col_analcode_5.HeaderText = "Analysecode 5";
            this.Grid_col_analcode_5.Name = "Grid_col_analcode_5";
            this.Grid_col_analcode_5.ReadOnly = true;
            this.Grid_col_analcode_5.Width = 0x40;
            this.Grid_col_analcode_6.HeaderText = "Analysecode 6";
            this.Grid_col_analcode_6.Name = "Grid_col_analcode_6";
            this.Grid_col_analcode_6.ReadOnly = true;
            this.Grid_col_analcode_6.Width = 0x40;
            this.Grid_col_analcode_7.HeaderText = "Analysecode 7";
            this.Grid_col_analcode_7.Name = "Grid_col_analcode_7";
            this.Grid_col_analcode_7.ReadOnly = true;
            this.Grid_col_analcode_7.Width = 0x40;
            this.Grid_col_analcode_8.HeaderText = "Analysecode 8";
            this.Grid_col_analcode_8.Name = "Grid_col_analcode_8";
            this.Grid_col_analcode_8.ReadOnly = true;
            this.Grid_col_analcode_8.Width = 0x3f;
            this.Grid_col_analcode_9.HeaderText = "Analysecode 9";
            this.Grid_col_analcode_9.Name = "Grid_col_analcode_9";
            this.Grid_col_analcode_9.ReadOnly = true;
            this.Grid_col_analcode_9.Width = 0x40;
            this.Grid_col_analcode_10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_col_analcode_10.HeaderText = "Analysecode 10";
            this.Grid_col_analcode_10.MinimumWidth = 100;
            this.Grid_col_analcode_10.Name = "Grid_col_analcode_10";
            this.Grid_col_analcode_10.ReadOnly = true;
            this.dbGridMenuStrip.EnableSaveSettings = false;
            this.dbGridMenuStrip.EnableShowHideColumns = false;
            items = new ToolStripItem[] { this.toolStripMenuItemNew, this.toolStripMenuItemDetail, this.toolStripMenuItemDelete };
            this.dbGridMenuStrip.Items.AddRange(items);
            this.dbGridMenuStrip.Name = "contextMenuStrip1";
            this.dbGridMenuStrip.Size = new Size(0xf5, 0xd0);
            this.ActionList1.SetAction(this.toolStripMenuItemNew, this.NewAction);
            this.toolStripMenuItemNew.ImageTransparentColor = Color.White;
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.Size = new Size(0xf4, 0x16);
            this.toolStripMenuItemNew.Text = "New";
            this.ActionList1.SetAction(this.toolStripMenuItemDetail, this.DetailAction);
            this.toolStripMenuItemDetail.ImageTransparentColor = Color.White;
            this.toolStripMenuItemDetail.Name = "toolStripMenuItemDetail";
            this.toolStripMenuItemDetail.Size = new Size(0xf4, 0x16);
            this.toolStripMenuItemDetail.Text = "Detail";
            this.ActionList1.SetAction(this.toolStripMenuItemDelete, this.DeleteAction);
            this.toolStripMenuItemDelete.ImageTransparentColor = Color.White;
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new Size(0xf4, 0x16);
            this.toolStripMenuItemDelete.Text = "Delete";
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Controls.Add(this.VLabel1);
            this.VPanel1.Controls.Add(this.VLabel3);
            this.VPanel1.Controls.Add(this.CodeEdit);
            this.VPanel1.Controls.Add(this.DescriptionEdit);
            this.VPanel1.Dock = DockStyle.Top;
            this.VPanel1.Location = new Point(0, 0x76);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new Size(0x380, 0x2d);
            this.VPanel1.TabIndex = 1;
            this.VPanel1.Text = null;
            this.VLabel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.BackColor = Color.Transparent;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel1.Location = new Point(0x73, 14);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new Size(0x20, 13);
            this.VLabel1.TabIndex = 1;
            this.VLabel1.Text = "Code";
            this.VLabel1.TextAlign = ContentAlignment.MiddleRight;
            this.VLabel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.BackColor = Color.Transparent;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel3.Location = new Point(0x18d, 14);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new Size(60, 13);
            this.VLabel3.TabIndex = 2;
            this.VLabel3.Text = "Description";
            this.VLabel3.TextAlign = ContentAlignment.MiddleRight;
            this.CodeEdit.Enabled = false;
            this.CodeEdit.Location = new Point(0x99, 10);
            this.CodeEdit.Name = "CodeEdit";
            this.CodeEdit.Required = false;
            this.CodeEdit.RequiredColor = SystemColors.ActiveCaption;
            this.CodeEdit.Size = new Size(0x91, 0x15);
            this.CodeEdit.TabIndex = 0;
            this.DescriptionEdit.Enabled = false;
            this.DescriptionEdit.Location = new Point(0x1cf, 10);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Required = false;
            this.DescriptionEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DescriptionEdit.Size = new Size(0x91, 0x15);
            this.DescriptionEdit.TabIndex = 1;
            this.ActionList1.SetAction(this.VPanel2, null);
            this.VPanel2.Controls.Add(this.VPageControl1);
            this.VPanel2.Dock = DockStyle.Top;
            this.VPanel2.Location = new Point(0, 0);
            this.VPanel2.Name = "VPanel2";
            this.VPanel2.ShouldTranslate = true;
            this.VPanel2.Size = new Size(0x380, 0x76);
            this.VPanel2.TabIndex = 2;
            this.VPanel2.Text = null;
            this.VPageControl1.ActivePage = this.TntTabSheet1;
            this.VPageControl1.ActivePageIndex = 0;
            this.VPageControl1.Controls.Add(this.TntTabSheet1);
            this.VPageControl1.Dock = DockStyle.Fill;
            this.VPageControl1.ImageList = this.BaseImageListSmall;
            this.VPageControl1.Location = new Point(0, 0);
            this.VPageControl1.Name = "VPageControl1";
            this.VPageControl1.SelectedIndex = 0;
            this.VPageControl1.Size = new Size(0x380, 0x76);
            this.VPageControl1.TabIndex = 0;
            this.ActionList1.SetAction(this.TntTabSheet1, null);
            this.TntTabSheet1.Controls.Add(this.VLabel2);
            this.TntTabSheet1.Controls.Add(this.VLabel5);
            this.TntTabSheet1.Controls.Add(this.VLabel4);
            this.TntTabSheet1.Controls.Add(this.VLabel6);
            this.TntTabSheet1.Controls.Add(this.VLabel7);
            this.TntTabSheet1.Controls.Add(this.TransactionFromDateField);
            this.TntTabSheet1.Controls.Add(this.CCFromEditPanel);
            this.TntTabSheet1.Controls.Add(this.TransactionToDateField);
            this.TntTabSheet1.Controls.Add(this.CCToEditPanel);
            this.TntTabSheet1.Controls.Add(this.CUEditPanel);
            this.TntTabSheet1.ImageIndex = 13;
            this.TntTabSheet1.Location = new Point(4, 0x16);
            this.TntTabSheet1.Name = "TntTabSheet1";
            this.TntTabSheet1.Size = new Size(0x378, 0x5c);
            this.TntTabSheet1.TabIndex = 0;
            this.TntTabSheet1.Text = "Filter Allgemeines";
            this.VLabel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.BackColor = Color.Transparent;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = null;
            this.VLabel2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel2.Location = new Point(20, 0x13);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new Size(0x74, 13);
            this.VLabel2.TabIndex = 0;
            this.VLabel2.Text = "Transaction Date From";
            this.VLabel2.TextAlign = ContentAlignment.MiddleRight;
            this.VLabel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = true;
            this.VLabel5.BackColor = Color.Transparent;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel5.Location = new Point(0x22, 0x39);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new Size(0x66, 13);
            this.VLabel5.TabIndex = 1;
            this.VLabel5.Text = "Sender Cost Centre";
            this.VLabel5.TextAlign = ContentAlignment.MiddleRight;
            this.VLabel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.BackColor = Color.Transparent;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel4.Location = new Point(0x135, 0x13);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new Size(0x68, 13);
            this.VLabel4.TabIndex = 2;
            this.VLabel4.Text = "Transaction Date To";
            this.VLabel4.TextAlign = ContentAlignment.MiddleRight;
            this.VLabel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel6.AutoTruncate = true;
            this.VLabel6.BackColor = Color.Transparent;
            this.VLabel6.CheckBox = null;
            this.VLabel6.FocusControl = null;
            this.VLabel6.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel6.Location = new Point(0x12f, 0x35);
            this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel6.Name = "VLabel6";
            this.VLabel6.Size = new Size(110, 13);
            this.VLabel6.TabIndex = 3;
            this.VLabel6.Text = "Receiver Cost Centre";
            this.VLabel6.TextAlign = ContentAlignment.MiddleRight;
            this.VLabel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel7.AutoTruncate = true;
            this.VLabel7.BackColor = Color.Transparent;
            this.VLabel7.CheckBox = null;
            this.VLabel7.FocusControl = null;
            this.VLabel7.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VLabel7.Location = new Point(0x263, 0x35);
            this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel7.Name = "VLabel7";
            this.VLabel7.Size = new Size(0x33, 13);
            this.VLabel7.TabIndex = 4;
            this.VLabel7.Text = "Cost Unit";
            this.VLabel7.TextAlign = ContentAlignment.MiddleRight;
            this.TransactionFromDateField.Location = new Point(0x8d, 15);
            this.TransactionFromDateField.Name = "TransactionFromDateField";
            this.TransactionFromDateField.Required = false;
            this.TransactionFromDateField.RequiredColor = SystemColors.ActiveCaption;
            this.TransactionFromDateField.Size = new Size(0x79, 0x15);
            this.TransactionFromDateField.TabIndex = 0;
            this.CCFromEditPanel.Bitmap = null;
            this.CCFromEditPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CCFromEditPanel.Location = new Point(0x8e, 0x34);
            this.CCFromEditPanel.MaxLength = 0x7fff;
            this.CCFromEditPanel.Name = "CCFromEditPanel";
            this.CCFromEditPanel.Required = false;
            this.CCFromEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.CCFromEditPanel.Size = new Size(0x79, 0x15);
            this.CCFromEditPanel.TabIndex = 1;
            this.CCFromEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CCFromEditPanelButtonClick);
            this.TransactionToDateField.Location = new Point(0x1a3, 15);
            this.TransactionToDateField.Name = "TransactionToDateField";
            this.TransactionToDateField.Required = false;
            this.TransactionToDateField.RequiredColor = SystemColors.ActiveCaption;
            this.TransactionToDateField.Size = new Size(0x79, 0x15);
            this.TransactionToDateField.TabIndex = 2;
            this.CCToEditPanel.Bitmap = null;
            this.CCToEditPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CCToEditPanel.Location = new Point(0x1a3, 50);
            this.CCToEditPanel.MaxLength = 0x7fff;
            this.CCToEditPanel.Name = "CCToEditPanel";
            this.CCToEditPanel.Required = false;
            this.CCToEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.CCToEditPanel.Size = new Size(0x79, 0x15);
            this.CCToEditPanel.TabIndex = 3;
            this.CCToEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CCToEditPanelButtonClick);
            this.CCToEditPanel.Enter += new EventHandler(this.CCToEditPanelEnter);
            this.CUEditPanel.Bitmap = null;
            this.CUEditPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CUEditPanel.Location = new Point(0x29c, 50);
            this.CUEditPanel.MaxLength = 0x7fff;
            this.CUEditPanel.Name = "CUEditPanel";
            this.CUEditPanel.Required = false;
            this.CUEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.CUEditPanel.Size = new Size(0x79, 0x15);
            this.CUEditPanel.TabIndex = 4;
            this.CUEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CUEditPanelButtonClick);
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new Point(0x15a, 8);
            this.ActionList1.MaximumSize = new Size(0x1a, 0x1a);
            this.ActionList1.MinimumSize = new Size(0x1a, 0x1a);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new Size(0x1a, 0x1a);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new EventHandler(this.NewActionExecute);
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ShortcutKeys = Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new EventHandler(this.DetailActionExecute);
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new EventHandler(this.DeleteActionExecute);
            this.ListTranslator.BackgroundImage = (Image)resources.GetObject("ListTranslator.BackgroundImage");
            this.ListTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.ListTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new Point(2, 4);
            this.ListTranslator.MaximumSize = new Size(0x1a, 0x1a);
            this.ListTranslator.MinimumSize = new Size(0x1a, 0x1a);
            this.ListTranslator.Module = "CQActivityList";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new Size(0x1a, 0x1a);
            this.ListTranslator.TabIndex = 2;
            this.VImageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.VImageList1.ImageSize = new Size(0x10, 0x10);
            this.VImageList1.TransparentColor = Color.Transparent;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Panel_Aligner);
            base.Controls.Add(this.ActionList1);
            base.Controls.Add(this.ListTranslator);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "TVCostingQuantityActivityListFrame";
            base.Size = new Size(0x380, 0x1e5);
            this.Panel_Aligner.ResumeLayout(false);
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.dbGridMenuStrip.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            this.VPanel2.ResumeLayout(false);
            this.VPageControl1.ResumeLayout(false);
            this.TntTabSheet1.ResumeLayout(false);
            this.TntTabSheet1.PerformLayout();
            ((ISupportInitialize)(this.ActionList1)).EndInit();
            ((ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Reached from the Detail context-menu item through ActionList1; it opens the controller's
        /// next page rather than acting on the grid directly.
        /// </summary>
        private void DetailActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().NextPage();
            }
        }
        /// <summary>
        /// Deletion is left entirely to the controller; the frame passes no row or selection.
        /// </summary>
        private void DeleteActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().Delete();
            }
        }
        /// <summary>
        /// Creation is also left to the controller, which receives no current-row information.
        /// </summary>
        private void NewActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.GetController().Create();
            }
        }
        /// <summary>
        /// The true flag is passed for a button click, in the same way as the two cost-centre
        /// buttons.
        /// </summary>
        private void CUEditPanelButtonClick(object Sender)
        {
            if (mState != null)
            {
                mState.SelectCostUnit(true);
            }
        }
        /// <summary>
        /// Only the receiver cost-centre panel has an Enter handler; it passes false, while its
        /// button click passes true, so the state can tell entering the field from clicking the
        /// button.
        /// </summary>
        private void CCToEditPanelEnter(object sender, EventArgs e)
        {
            if (mState != null)
            {
                mState.SelectCostCentreTo(false);
            }
        }
        private void CCToEditPanelButtonClick(object Sender)
        {
            if (mState != null)
            {
                mState.SelectCostCentreTo(true);
            }
        }
        private void CCFromEditPanelButtonClick(object Sender)
        {
            if (mState != null)
            {
                mState.SelectCostCentreFrom(true);
            }
        }
        /// <summary>
        /// In virtual mode, every painted cell gets its value here; with no state set, the cells
        /// stay empty.
        /// </summary>
        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (mState != null)
            {
                mState.Grid_CellValueNeeded(sender, e);
            }
        }
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (mState != null)
            {
                mState.Grid_CellFormatting(sender, e);
            }
        }
        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (mState != null)
            {
                mState.Grid_MouseDoubleClick(sender, e);
            }
        }
        /// <summary>
        /// The key is fixed and set even when no state exists, so every instance of this frame
        /// shares one settings identity.
        /// </summary>
        private void Grid_NeedSettingsInfo(object sender, DBGridSaveSettingsEventArgs e)
        {
            e.SettingID = "CostingQuantityActivityListState";
        }
        /// <summary>
        /// Header clicks are forwarded to the state to sort, since the grid itself holds no data it
        /// could reorder.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (mState != null)
            {
                mState.SortGrid(e);
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On the disposing path the container is released first, and base.Dispose(true) sits
            // in the finally block, so it still runs if a component throws; the finalizer path
            // skips the managed container.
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
}
