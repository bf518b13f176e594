/*
 * Lays out the read-only entry list: a top panel with disabled document number and date fields, a
 * grid of eleven read-only columns filling the rest, and a translator for the module. The state is
 * attached later through SetState. Disposal releases the component container before the base
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FrameworkWrapper;
using CostingStringLists;
using BasicCostingWrapper;
using VarCom10;

namespace VCostingAllocationSession
{
	public class TVCostingAllocationSessionEntryListFrame : ImageListUserControl
	{
		public TVPanel VPanel1;
		public TVLabel VLabel1;
		public TVLabel VLabel2;
		public TVEdit BelegnummerEdit;
		public TVDateField BelegdatumEdit;
		public VStateGrid Grid;
		public VDataGridEditColumn Grid_col_ukoa;
		public VDataGridEditColumn Grid_col_koacode;
		public VDataGridEditColumn Grid_col_abkst;
		public VDataGridEditColumn Grid_col_ankst;
		public VDataGridEditColumn Grid_col_betrag;
		public VDataGridEditColumn Grid_col_betrag_fix;
		public VDataGridEditColumn Grid_col_betrag_var;
		public VDataGridEditColumn Grid_col_art;
		public VDataGridEditColumn Grid_col_umlagetyp;
		public VDataGridEditColumn Grid_col_anteil;
		public VDataGridEditColumn Grid_col_me;
		public TVTranslator VTranslator1;
		
		public TVCostingAllocationSessionEntryListFrame():base()
		{
			// If InitializeComponent throws, the flag stays false and the finally disposes the
			// partly built control before the exception propagates.
			bool flag = false;
			try
			{
				InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// The constructor does not call this, so mState stays null until it runs.
		/// </summary>
		public void  SetState(CostingAllocationSessionEntryListState state)
		{
			mState = state;
		}
		
		protected CostingAllocationSessionEntryListState mState;
		private IContainer components = null;
		
		
		private void  InitializeComponent()
		{
			
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TVCostingAllocationSessionEntryListFrame));
			VPanel1 = new TVPanel();
			VLabel1 = new TVLabel();
			BelegnummerEdit = new TVEdit();
			VLabel2 = new TVLabel();
			BelegdatumEdit = new TVDateField();
			Grid = new VStateGrid();
			Grid_col_ukoa = new VDataGridEditColumn();
			Grid_col_koacode = new VDataGridEditColumn();
			Grid_col_abkst = new VDataGridEditColumn();
			Grid_col_ankst = new VDataGridEditColumn();
			Grid_col_betrag = new VDataGridEditColumn();
			Grid_col_betrag_fix = new VDataGridEditColumn();
			Grid_col_betrag_var = new VDataGridEditColumn();
			Grid_col_art = new VDataGridEditColumn();
			Grid_col_umlagetyp = new VDataGridEditColumn();
			Grid_col_anteil = new VDataGridEditColumn();
			Grid_col_me = new VDataGridEditColumn();
			VTranslator1 = new TVTranslator();
			VPanel1.SuspendLayout();
			((ISupportInitialize) Grid).BeginInit();
			((ISupportInitialize) (VTranslator1)).BeginInit();
			SuspendLayout();
			VPanel1.Controls.Add(VLabel1);
			VPanel1.Controls.Add(BelegnummerEdit);
			VPanel1.Controls.Add(VLabel2);
			VPanel1.Controls.Add(BelegdatumEdit);
			VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			VPanel1.Location = new System.Drawing.Point(0, 0);
			VPanel1.Name = "VPanel1";
			VPanel1.ShouldTranslate = true;
			VPanel1.Size = new System.Drawing.Size(887, 35);
			VPanel1.TabIndex = 0;
			VPanel1.Text = null;
			VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel1.AutoTruncate = true;
			VLabel1.CheckBox = null;
			VLabel1.FocusControl = null;
			VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			VLabel1.Location = new System.Drawing.Point(123, 14);
			VLabel1.Margin = new System.Windows.Forms.Padding(0);
			VLabel1.Name = "VLabel1";
			VLabel1.Size = new System.Drawing.Size(86, 13);
			VLabel1.TabIndex = 1;
			VLabel1.Text = "Buchungsdatum";
			VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			BelegnummerEdit.Enabled = false;
			BelegnummerEdit.Location = new System.Drawing.Point(481, 10);
			BelegnummerEdit.Name = "BelegnummerEdit";
			BelegnummerEdit.Required = false;
			BelegnummerEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			BelegnummerEdit.Size = new System.Drawing.Size(121, 21);
			BelegnummerEdit.TabIndex = 0;
			VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			VLabel2.AutoTruncate = true;
			VLabel2.CheckBox = null;
			VLabel2.FocusControl = null;
			VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			VLabel2.Location = new System.Drawing.Point(402, 14);
			VLabel2.Margin = new System.Windows.Forms.Padding(0);
			VLabel2.Name = "VLabel2";
			VLabel2.Size = new System.Drawing.Size(74, 13);
			VLabel2.TabIndex = 2;
			VLabel2.Text = "Belegnummer";
			VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			BelegdatumEdit.Enabled = false;
			BelegdatumEdit.Location = new System.Drawing.Point(214, 9);
			BelegdatumEdit.Name = "BelegdatumEdit";
			BelegdatumEdit.ReadOnly = true;
			BelegdatumEdit.Required = false;
			BelegdatumEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			BelegdatumEdit.Size = new System.Drawing.Size(121, 21);
			BelegdatumEdit.TabIndex = 1;
			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = true;
			Grid.AllowUserToOrderColumns = false;
			gridViewCellStyle.BackColor = System.Drawing.SystemColors.Info;
			gridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Grid.AlternatingRowsDefaultCellStyle = gridViewCellStyle;
			Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			Grid.ColumnHidden = (System.Collections.Specialized.StringCollection) resources.GetObject("Grid.ColumnHidden");
			Grid.ColumnHide = (System.Collections.Specialized.StringCollection) resources.GetObject("Grid.ColumnHide");
			Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.Grid_col_ukoa, 
						this.Grid_col_koacode, 
						this.Grid_col_abkst, 
						this.Grid_col_ankst, 
						this.Grid_col_betrag, 
						this.Grid_col_betrag_fix, 
						this.Grid_col_betrag_var, 
						this.Grid_col_art, 
						this.Grid_col_umlagetyp, 
						this.Grid_col_anteil, 
						this.Grid_col_me});
			Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Grid.Location = new System.Drawing.Point(0, 35);
			Grid.Name = "Grid";
			Grid.ReadOnly = true;
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			Grid.Size = new System.Drawing.Size(887, 571);
			Grid.TabIndex = 1;
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = true;
			Grid_col_ukoa.HeaderText = "Kostenart Unter-KOA";
			Grid_col_ukoa.Name = "Grid_col_ukoa";
			Grid_col_ukoa.ReadOnly = true;
			Grid_col_ukoa.Width = 72;
			Grid_col_koacode.HeaderText = "Kostenart Code";
			Grid_col_koacode.Name = "Grid_col_koacode";
			Grid_col_koacode.ReadOnly = true;
			Grid_col_koacode.Width = 64;
			Grid_col_abkst.HeaderText = "Von Kostenstelle";
			Grid_col_abkst.Name = "Grid_col_abkst";
			Grid_col_abkst.ReadOnly = true;
			Grid_col_abkst.Width = 183;
			Grid_col_ankst.HeaderText = "An Kostenstelle";
			Grid_col_ankst.Name = "Grid_col_ankst";
			Grid_col_ankst.ReadOnly = true;
			Grid_col_ankst.Width = 186;
			Grid_col_betrag.HeaderText = "Betrag";
			Grid_col_betrag.Name = "Grid_col_betrag";
			Grid_col_betrag.ReadOnly = true;
			Grid_col_betrag.Width = 111;
			Grid_col_betrag_fix.HeaderText = "Betrag fix";
			Grid_col_betrag_fix.Name = "Grid_col_betrag_fix";
			Grid_col_betrag_fix.ReadOnly = true;
			Grid_col_betrag_fix.Width = 64;
			Grid_col_betrag_var.HeaderText = "Betrag variabel";
			Grid_col_betrag_var.Name = "Grid_col_betrag_var";
			Grid_col_betrag_var.ReadOnly = true;
			Grid_col_betrag_var.Width = 97;
			Grid_col_art.HeaderText = "Art";
			Grid_col_art.Name = "Grid_col_art";
			Grid_col_art.ReadOnly = true;
			Grid_col_art.Width = 139;
			Grid_col_umlagetyp.HeaderText = "Umlagetyp";
			Grid_col_umlagetyp.Name = "Grid_col_umlagetyp";
			Grid_col_umlagetyp.ReadOnly = true;
			Grid_col_umlagetyp.Width = 64;
			Grid_col_anteil.HeaderText = "Menge/ Anteil";
			Grid_col_anteil.Name = "Grid_col_anteil";
			Grid_col_anteil.ReadOnly = true;
			Grid_col_anteil.Width = 64;
			Grid_col_me.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Grid_col_me.HeaderText = "Mengeneinheit";
			Grid_col_me.MinimumWidth = 100;
			Grid_col_me.Name = "Grid_col_me";
			Grid_col_me.ReadOnly = true;
			VTranslator1.BackgroundImage = (System.Drawing.Image) resources.GetObject("VTranslator1.BackgroundImage");
			VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VTranslator1.DifferentParent = null;
			VTranslator1.Location = new System.Drawing.Point(422, 116);
			VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			VTranslator1.Module = "CostingAllocationSession";
			VTranslator1.Name = "VTranslator1";
			VTranslator1.ParentControl = this;
			VTranslator1.Size = new System.Drawing.Size(26, 26);
			VTranslator1.TabIndex = 3;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(Grid);
			Controls.Add(VPanel1);
			Controls.Add(VTranslator1);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Name = "TVCostingAllocationSessionEntryListFrame";
			Size = new System.Drawing.Size(887, 606);
			VPanel1.ResumeLayout(false);
			VPanel1.PerformLayout();
			((ISupportInitialize) Grid).EndInit();
			((ISupportInitialize) (VTranslator1)).EndInit();
			ResumeLayout(false);
		}
		/// <summary>
		/// The finally makes sure the base control is disposed even when releasing the container
		/// throws; the finalizer path skips the container.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void  Dispose(bool disposing)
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
		
		private void  DisposeComponents()
		{
			
			if (components != null)
			{
				System.IDisposable container = components;
				
				if (container != null)
				{
					container.Dispose();
				}
			}
		}
	}
}
