using PComponents;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Runtime.InteropServices;
using VarCom10;

namespace VElo2Account
{
	public partial class TVElo2AccountListFrame
	{
		public TVPanel Panel_Aligner;
		public TVPageControl VPageControl1;
		public TabPage TabSheet1;
		public TVPanel VPanel1;
		public TVLabel ValidFromVLabel;
		public TVLabel ValidUntilVLabel;
		public TVLabel ReasonOfDeliveryLabel;
		public TVLabel VLabel3;
		public TVDateField ValidFromVDateField;
		public TVDateField ValidUntilVDateField;
		public TVCheckBox RegistrationVCheckBox;
		public TVCheckBox SuspensionVCheckBox;
		public TVCheckBox ModificationVCheckBox;
		public TVCheckBox ElstamVCheckBox;
		public TPReportFilterPanel PReportFilterPanel1;
		public TabPage MeldungenTabSheet;
		public VStateGrid Grid;
		public TTntActionList ActionList1;
		public ContextMenuStrip TablePopupMenu;
		protected internal ImageList BaseImageListSmall;
		private SharedImageList1 sharedImageList11;
		public TVCheckBox OnlyOpenAccountsCheckBox;
		public TVCheckBox WithDeletedCheckBox;
		private VDataGridEditColumn Grid_column_0;
		private VDataGridEditColumn Grid_column_1;
		private VDataGridEditColumn Grid_column_2;
		private VDataGridEditColumn Grid_column_3;
		private VDataGridEditColumn Grid_column_4;
		private VDataGridEditColumn Grid_column_5;
		private VDataGridEditColumn Grid_column_6;
		private VDataGridEditColumn Grid_column_7;
		private VDataGridEditColumn Grid_column_8;
		private VDataGridEditColumn Grid_column_9;
		private VDataGridEditColumn Grid_column_10;
		private VDataGridEditColumn Grid_column_11;
		private VDataGridEditColumn Grid_column_12;
		private VDataGridEditColumn Grid_column_13;
		private VDataGridEditColumn Grid_column_14;
		private VDataGridEditColumn Grid_column_15;
        public TVTranslator VTranslator1;
		protected Elo2AccountListState mState;
		private IContainer components;
        private void DisposeComponents()
        {
            if (components != null)
            {
                IDisposable x = components;
                if (x != null) x.Dispose();
            }
        }
		
		private void InitializeComponent()
		{
			DataGridViewColumn[] columns = null;
			ComponentResourceManager resources = null;
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			resources = new ComponentResourceManager(typeof(TVElo2AccountListFrame));
			this.components = new Container();
			this.Panel_Aligner = new TVPanel();
			this.VPageControl1 = new TVPageControl();
			this.MeldungenTabSheet = new TabPage();
			this.Grid = new VStateGrid();
			this.Grid_column_0 = new VDataGridEditColumn();
			this.Grid_column_1 = new VDataGridEditColumn();
			this.Grid_column_2 = new VDataGridEditColumn();
			this.Grid_column_3 = new VDataGridEditColumn();
			this.Grid_column_4 = new VDataGridEditColumn();
			this.Grid_column_5 = new VDataGridEditColumn();
			this.Grid_column_6 = new VDataGridEditColumn();
			this.Grid_column_7 = new VDataGridEditColumn();
			this.Grid_column_8 = new VDataGridEditColumn();
			this.Grid_column_9 = new VDataGridEditColumn();
			this.Grid_column_10 = new VDataGridEditColumn();
			this.Grid_column_11 = new VDataGridEditColumn();
			this.Grid_column_12 = new VDataGridEditColumn();
			this.Grid_column_13 = new VDataGridEditColumn();
			this.Grid_column_14 = new VDataGridEditColumn();
			this.Grid_column_15 = new VDataGridEditColumn();
			this.TablePopupMenu = new ContextMenuStrip(this.components);
			this.TabSheet1 = new TabPage();
			this.PReportFilterPanel1 = new TPReportFilterPanel();
			this.VPanel1 = new TVPanel();
			this.WithDeletedCheckBox = new TVCheckBox();
			this.OnlyOpenAccountsCheckBox = new TVCheckBox();
			this.RegistrationVCheckBox = new TVCheckBox();
			this.ValidFromVLabel = new TVLabel();
			this.ValidUntilVLabel = new TVLabel();
			this.ReasonOfDeliveryLabel = new TVLabel();
			this.ValidFromVDateField = new TVDateField();
			this.ValidUntilVDateField = new TVDateField();
			this.SuspensionVCheckBox = new TVCheckBox();
			this.ModificationVCheckBox = new TVCheckBox();
			this.ElstamVCheckBox = new TVCheckBox();
			this.ActionList1 = new TTntActionList(this.components);
			this.sharedImageList11 = new SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11
.NewImageList(this.components, ((SharedImageList1) (object) this.sharedImageList11
.GetSharedImageLists()).BaseImageListSmall);
			this.VTranslator1 = new TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			this.VPageControl1.SuspendLayout();
			this.MeldungenTabSheet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.Grid)).BeginInit();
			this.TabSheet1.SuspendLayout();
			this.VPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Caption = null;
			this.Panel_Aligner.Controls.Add(this.VPageControl1);
			this.Panel_Aligner.Dock = DockStyle.Fill;
			this.Panel_Aligner.Location = new Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new Size(800, 600);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// VPageControl1
			// 
			this.VPageControl1.ActivePage = this.MeldungenTabSheet;
            this.VPageControl1.ActivePageIndex = 1;
			this.VPageControl1.Controls.Add(this.TabSheet1);
			this.VPageControl1.Controls.Add(this.MeldungenTabSheet);
			this.VPageControl1.Dock = DockStyle.Fill;
			this.VPageControl1.Location = new Point(0, 0);
			this.VPageControl1.Name = "VPageControl1";
			this.VPageControl1.SelectedIndex = 0;
			this.VPageControl1.Size = new Size(800, 600);
			this.VPageControl1.TabIndex = 0;
			this.VPageControl1.SelectedIndexChanged += new EventHandler(this.VPageControl1Change);
			// 
			// MeldungenTabSheet
			// 
			this.ActionList1.SetAction(this.MeldungenTabSheet, null);
			this.MeldungenTabSheet.Controls.Add(this.Grid);
			this.MeldungenTabSheet.ImageIndex = 1;
			this.MeldungenTabSheet.Location = new Point(4, 22);
			this.MeldungenTabSheet.Name = "MeldungenTabSheet";
			this.MeldungenTabSheet.Size = new Size(792, 574);
			this.MeldungenTabSheet.TabIndex = 1;
			this.MeldungenTabSheet.Text = "Meldungen";
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = SystemColors.Info;
			dataGridViewCellStyle1.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = SystemColors.Control;
			this.Grid.ColumnHidden = ((StringCollection) (resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((StringCollection) (resources.GetObject("Grid.ColumnHide")));
			columns = new DataGridViewColumn[16];
			columns[0] = this.Grid_column_0;
			columns[1] = this.Grid_column_1;
			columns[2] = this.Grid_column_2;
			columns[3] = this.Grid_column_3;
			columns[4] = this.Grid_column_4;
			columns[5] = this.Grid_column_5;
			columns[6] = this.Grid_column_6;
			columns[7] = this.Grid_column_7;
			columns[8] = this.Grid_column_8;
			columns[9] = this.Grid_column_9;
			columns[10] = this.Grid_column_10;
			columns[11] = this.Grid_column_11;
			columns[12] = this.Grid_column_12;
			columns[13] = this.Grid_column_13;
			columns[14] = this.Grid_column_14;
			columns[15] = this.Grid_column_15;
			this.Grid.Columns.AddRange(columns);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = DockStyle.Fill;
			this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new Size(792, 574);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.Grid_column_0.HeaderText = "Meldekto. schließen";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 107;
			this.Grid_column_1.HeaderText = "Pers.-Nr.";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 62;
			this.Grid_column_2.HeaderText = "Name, Vorname";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 131;
			this.Grid_column_3.HeaderText = "Meldemonat";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 85;
			this.Grid_column_4.HeaderText = "Zeitraum-Beginn";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 90;
			this.Grid_column_5.HeaderText = "Erstellt am";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 85;
			this.Grid_column_6.HeaderText = "Grund";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_7.HeaderText = "Storno";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 45;
			this.Grid_column_8.HeaderText = "AN-StId";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.Width = 95;
			this.Grid_column_9.HeaderText = "Übermittl.";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 58;
			this.Grid_column_10.HeaderText = "Quitt.";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.Width = 55;
			this.Grid_column_11.HeaderText = "Fehlermeldung";
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_12.HeaderText = "Manuell";
			this.Grid_column_12.Name = "Grid_column_12";
			this.Grid_column_12.Width = 55;
			this.Grid_column_13.HeaderText = "Gelöscht";
			this.Grid_column_13.Name = "Grid_column_13";
			this.Grid_column_13.Width = 55;
			this.Grid_column_14.HeaderText = "Meldekto. löschen";
			this.Grid_column_14.Name = "Grid_column_14";
			this.Grid_column_15.HeaderText = "Datei-Nr.";
			this.Grid_column_15.Name = "Grid_column_15";
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new Size(61, 4);
			// 
			// TabSheet1
			// 
			this.ActionList1.SetAction(this.TabSheet1, null);
			this.TabSheet1.Controls.Add(this.PReportFilterPanel1);
			this.TabSheet1.Controls.Add(this.VPanel1);
			this.TabSheet1.Location = new Point(4, 22);
			this.TabSheet1.Name = "TabSheet1";
			this.TabSheet1.Size = new Size(792, 574);
			this.TabSheet1.TabIndex = 0;
			this.TabSheet1.Text = "Auswahl";
			// 
			// PReportFilterPanel1
			// 
			this.PReportFilterPanel1.Dock = DockStyle.Fill;
			this.PReportFilterPanel1.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.PReportFilterPanel1.Left0 = 0;
			this.PReportFilterPanel1.Location = new Point(0, 122);
			this.PReportFilterPanel1.MinimumSize = new Size(435, 88);
			this.PReportFilterPanel1.Name = "PReportFilterPanel1";
			this.PReportFilterPanel1.Size = new Size(792, 452);
			this.PReportFilterPanel1.TabIndex = 1;
			this.PReportFilterPanel1.Width0 = 0;
			this.PReportFilterPanel1.OnChange += new EventHandler(this.PReportFilterPanel1Change);
			this.PReportFilterPanel1.Enter += new EventHandler(this.PReportFilterPanel1Enter);
			// 
			// VPanel1
			// 
			this.ActionList1.SetAction(this.VPanel1, null);
			this.VPanel1.Caption = null;
			this.VPanel1.Controls.Add(this.WithDeletedCheckBox);
			this.VPanel1.Controls.Add(this.OnlyOpenAccountsCheckBox);
			this.VPanel1.Controls.Add(this.RegistrationVCheckBox);
			this.VPanel1.Controls.Add(this.ValidFromVLabel);
			this.VPanel1.Controls.Add(this.ValidUntilVLabel);
			this.VPanel1.Controls.Add(this.ReasonOfDeliveryLabel);
			this.VPanel1.Controls.Add(this.ValidFromVDateField);
			this.VPanel1.Controls.Add(this.ValidUntilVDateField);
			this.VPanel1.Controls.Add(this.SuspensionVCheckBox);
			this.VPanel1.Controls.Add(this.ModificationVCheckBox);
			this.VPanel1.Controls.Add(this.ElstamVCheckBox);
			this.VPanel1.Dock = DockStyle.Top;
			this.VPanel1.Location = new Point(0, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new Size(792, 122);
			this.VPanel1.TabIndex = 0;
			this.VPanel1.Text = null;
			this.VPanel1.Leave += new EventHandler(this.VPanel1Exit);
			// 
			// WithDeletedCheckBox
			// 
			this.ActionList1.SetAction(this.WithDeletedCheckBox, null);
			this.WithDeletedCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.WithDeletedCheckBox.ForeColor = SystemColors.ControlText;
			this.WithDeletedCheckBox.Location = new Point(360, 90);
			this.WithDeletedCheckBox.Name = "WithDeletedCheckBox";
			this.WithDeletedCheckBox.Size = new Size(161, 17);
			this.WithDeletedCheckBox.TabIndex = 15;
            this.WithDeletedCheckBox.Text = "mit gelöschten Meldekonten";
			this.WithDeletedCheckBox.VLabel = null;
			// 
			// OnlyOpenAccountsCheckBox
			// 
			this.ActionList1.SetAction(this.OnlyOpenAccountsCheckBox, null);
			this.OnlyOpenAccountsCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.OnlyOpenAccountsCheckBox.ForeColor = SystemColors.ControlText;
			this.OnlyOpenAccountsCheckBox.Location = new Point(156, 90);
			this.OnlyOpenAccountsCheckBox.Name = "OnlyOpenAccountsCheckBox";
			this.OnlyOpenAccountsCheckBox.Size = new Size(156, 17);
			this.OnlyOpenAccountsCheckBox.TabIndex = 14;
            this.OnlyOpenAccountsCheckBox.Text = "nur offene Meldekonten";
			this.OnlyOpenAccountsCheckBox.VLabel = null;
			// 
			// RegistrationVCheckBox
			// 
			this.ActionList1.SetAction(this.RegistrationVCheckBox, null);
			this.RegistrationVCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.RegistrationVCheckBox.ForeColor = SystemColors.ControlText;
			this.RegistrationVCheckBox.Location = new Point(156, 41);
			this.RegistrationVCheckBox.Name = "RegistrationVCheckBox";
			this.RegistrationVCheckBox.Size = new Size(139, 17);
			this.RegistrationVCheckBox.TabIndex = 2;
			this.RegistrationVCheckBox.Text = "Anmeldungen";
			this.RegistrationVCheckBox.VLabel = null;
			// 
			// ValidFromVLabel
			// 
			this.ValidFromVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ValidFromVLabel.AutoTruncate = false;
			this.ValidFromVLabel.BackColor = Color.Transparent;
			this.ValidFromVLabel.CheckBox = null;
			this.ValidFromVLabel.FocusControl = null;
			this.ValidFromVLabel.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.ValidFromVLabel.ForeColor = SystemColors.ControlText;
			this.ValidFromVLabel.Location = new Point(42, 14);
			this.ValidFromVLabel.Margin = new Padding(0);
			this.ValidFromVLabel.Name = "ValidFromVLabel";
			this.ValidFromVLabel.Size = new Size(110, 13);
			this.ValidFromVLabel.TabIndex = 11;
			this.ValidFromVLabel.Text = "Erstellungsmonat von";
			this.ValidFromVLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// ValidUntilVLabel
			// 
			this.ValidUntilVLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ValidUntilVLabel.AutoTruncate = false;
			this.ValidUntilVLabel.BackColor = Color.Transparent;
			this.ValidUntilVLabel.CheckBox = null;
			this.ValidUntilVLabel.FocusControl = null;
			this.ValidUntilVLabel.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.ValidUntilVLabel.ForeColor = SystemColors.ControlText;
			this.ValidUntilVLabel.Location = new Point(251, 14);
			this.ValidUntilVLabel.Margin = new Padding(0);
			this.ValidUntilVLabel.Name = "ValidUntilVLabel";
			this.ValidUntilVLabel.Size = new Size(105, 13);
			this.ValidUntilVLabel.TabIndex = 12;
			this.ValidUntilVLabel.Text = "Erstellungsmonat bis";
			this.ValidUntilVLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// ReasonOfDeliveryLabel
			// 
			this.ReasonOfDeliveryLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ReasonOfDeliveryLabel.AutoTruncate = false;
			this.ReasonOfDeliveryLabel.BackColor = Color.Transparent;
			this.ReasonOfDeliveryLabel.CheckBox = null;
			this.ReasonOfDeliveryLabel.FocusControl = null;
			this.ReasonOfDeliveryLabel.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.ReasonOfDeliveryLabel.ForeColor = SystemColors.ControlText;
			this.ReasonOfDeliveryLabel.Location = new Point(70, 42);
			this.ReasonOfDeliveryLabel.Margin = new Padding(0);
			this.ReasonOfDeliveryLabel.Name = "ReasonOfDeliveryLabel";
			this.ReasonOfDeliveryLabel.Size = new Size(82, 13);
			this.ReasonOfDeliveryLabel.TabIndex = 13;
			this.ReasonOfDeliveryLabel.Text = "Abgabegründe:";
			this.ReasonOfDeliveryLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// ValidFromVDateField
			// 
			this.ValidFromVDateField.Location = new Point(156, 10);
			this.ValidFromVDateField.Name = "ValidFromVDateField";
			this.ValidFromVDateField.Required = true;
			this.ValidFromVDateField.RequiredColor = SystemColors.ActiveCaption;
			this.ValidFromVDateField.Size = new Size(65, 21);
			this.ValidFromVDateField.TabIndex = 0;
			// 
			// ValidUntilVDateField
			// 
			this.ValidUntilVDateField.Location = new Point(360, 10);
			this.ValidUntilVDateField.Name = "ValidUntilVDateField";
			this.ValidUntilVDateField.Required = true;
			this.ValidUntilVDateField.RequiredColor = SystemColors.ActiveCaption;
			this.ValidUntilVDateField.Size = new Size(65, 21);
			this.ValidUntilVDateField.TabIndex = 1;
			this.ValidUntilVDateField.Enter += new EventHandler(this.ValidUntilVDateFieldVOnEnter);
			// 
			// SuspensionVCheckBox
			// 
			this.ActionList1.SetAction(this.SuspensionVCheckBox, null);
			this.SuspensionVCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.SuspensionVCheckBox.ForeColor = SystemColors.ControlText;
			this.SuspensionVCheckBox.Location = new Point(156, 58);
			this.SuspensionVCheckBox.Name = "SuspensionVCheckBox";
			this.SuspensionVCheckBox.Size = new Size(139, 17);
			this.SuspensionVCheckBox.TabIndex = 3;
			this.SuspensionVCheckBox.Text = "Abmeldungen";
			this.SuspensionVCheckBox.VLabel = null;
			// 
			// ModificationVCheckBox
			// 
			this.ActionList1.SetAction(this.ModificationVCheckBox, null);
			this.ModificationVCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.ModificationVCheckBox.ForeColor = SystemColors.ControlText;
			this.ModificationVCheckBox.Location = new Point(360, 41);
			this.ModificationVCheckBox.Name = "ModificationVCheckBox";
			this.ModificationVCheckBox.Size = new Size(195, 17);
			this.ModificationVCheckBox.TabIndex = 6;
			this.ModificationVCheckBox.Text = "Ummeldungen";
			this.ModificationVCheckBox.VLabel = null;
			// 
			// ElstamVCheckBox
			// 
			this.ActionList1.SetAction(this.ElstamVCheckBox, null);
			this.ElstamVCheckBox.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.ElstamVCheckBox.ForeColor = SystemColors.ControlText;
			this.ElstamVCheckBox.Location = new Point(360, 58);
			this.ElstamVCheckBox.Name = "ElstamVCheckBox";
			this.ElstamVCheckBox.Size = new Size(176, 17);
			this.ElstamVCheckBox.TabIndex = 7;
			this.ElstamVCheckBox.Text = "Anfragen (ELStAM)";
			this.ElstamVCheckBox.VLabel = null;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.BackgroundImage = ((Image) (resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
			this.ActionList1.Location = new Point(10, 10);
			this.ActionList1.MaximumSize = new Size(26, 26);
			this.ActionList1.MinimumSize = new Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((Image) (resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = ImageLayout.Center;
			this.VTranslator1.BorderStyle = BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new Point(30, 30);
			this.VTranslator1.MaximumSize = new Size(26, 26);
			this.VTranslator1.MinimumSize = new Size(26, 26);
			this.VTranslator1.Module = "PYElo2Account";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			// 
			// TVElo2AccountListFrame
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Font = new Font("Tahoma", (8.25F), FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.Name = "TVElo2AccountListFrame";
			this.Size = new Size(800, 600);
			this.Panel_Aligner.ResumeLayout(false);
			this.VPageControl1.ResumeLayout(false);
			this.MeldungenTabSheet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.Grid)).EndInit();
			this.TabSheet1.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.VTranslator1)).EndInit();
			this.ResumeLayout(false);
		}
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                base.Dispose(false);
            }
        }
	}
}
