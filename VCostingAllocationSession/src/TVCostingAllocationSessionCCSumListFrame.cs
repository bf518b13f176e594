/*
 * Windows Forms user control that hosts the read-only cost-centre-sum grid and the translator used
 * by CostingAllocationSessionCCSumListState. The designer code adds the seventeen column fields to
 * the grid in declaration order. That order fixes the column indices the state writes, formats and
 * hides, so reordering the columns shifts every index. SetState links the frame back to its state.
 */
#region Using

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;

#endregion

namespace VCostingAllocationSession
{
	public class TVCostingAllocationSessionCCSumListFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// Zentrales Element des Zustandes, der Haupt Grid.
		/// </summary>
		public VarCom10.VStateGrid Grid;

		public VarCom10.TVTranslator VTranslator1;

		/// <summary>
		/// Column 0: the state writes cost centre code and description here and matches
		/// remote-control selection against this text.
		/// </summary>
		public VarCom10.VDataGridEditColumn Grid_col_kst;
		public VarCom10.VDataGridEditColumn Grid_col_typ;
		public VarCom10.VDataGridEditColumn Grid_col_me;
		public VarCom10.VDataGridEditColumn Grid_col_verrkoa;
		public VarCom10.VDataGridEditColumn Grid_col_verteilt;
		public VarCom10.VDataGridEditColumn Grid_col_verteilt_fix;
		public VarCom10.VDataGridEditColumn Grid_col_verteilt_var;
		public VarCom10.VDataGridEditColumn Grid_col_erhalten;
		public VarCom10.VDataGridEditColumn Grid_col_erhalten_fix;
		public VarCom10.VDataGridEditColumn Grid_col_erhalten_var;
		public VarCom10.VDataGridEditColumn Grid_col_gesamt;
		public VarCom10.VDataGridEditColumn Grid_col_gesamt_fix;
		public VarCom10.VDataGridEditColumn Grid_col_gesamt_var;
		/// <summary>
		/// Columns 13 to 15 hold allocation rates, which are formatted with nine decimals.
		/// </summary>
		public VarCom10.VDataGridEditColumn Grid_col_verrpreis;
		public VarCom10.VDataGridEditColumn Grid_col_verrpreis_fix;
		public VarCom10.VDataGridEditColumn Grid_col_verrpreis_var;
		/// <summary>
		/// The last column, index 16, receives the quantity sum and fills the remaining width.
		/// </summary>
		public VarCom10.VDataGridEditColumn Grid_col_entlastung;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor Disposer

		public TVCostingAllocationSessionCCSumListFrame()
		{
			// This call is required by the Windows.Forms Designer.
			try
			{
				// If designer setup throws, the partly built control is disposed and the original
				// exception is rethrown.
				InitializeComponent();
			}
			catch
			{
				// Calling Dispose here is OK, since we are still in the constructor
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					// This sits in finally so the base control is disposed even if disposing the
					// components throws.
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		#endregion

		#region Deklarationen

		///<summary>
		/// Attribut für die Klassenzugehörigkeit des Frames zu einem Zustand.
		///</summary>
		protected CostingAllocationSessionCCSumListState mState;

		public void SetState(CostingAllocationSessionCCSumListState state)
		{
			mState = state;
		}

		#endregion Deklarationen



		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostingAllocationSessionCCSumListFrame));
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_col_kst = new VarCom10.VDataGridEditColumn();
			this.Grid_col_typ = new VarCom10.VDataGridEditColumn();
			this.Grid_col_me = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verrkoa = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verteilt = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verteilt_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verteilt_var = new VarCom10.VDataGridEditColumn();
			this.Grid_col_erhalten = new VarCom10.VDataGridEditColumn();
			this.Grid_col_erhalten_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_erhalten_var = new VarCom10.VDataGridEditColumn();
			this.Grid_col_gesamt = new VarCom10.VDataGridEditColumn();
			this.Grid_col_gesamt_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_gesamt_var = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verrpreis = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verrpreis_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verrpreis_var = new VarCom10.VDataGridEditColumn();
			this.Grid_col_entlastung = new VarCom10.VDataGridEditColumn();
			this.VTranslator1 = new VarCom10.TVTranslator();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			this.Grid.AllowUserToDeleteRows = false;
			this.Grid.AllowUserToOrderColumns = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_col_kst,
            this.Grid_col_typ,
            this.Grid_col_me,
            this.Grid_col_verrkoa,
            this.Grid_col_verteilt,
            this.Grid_col_verteilt_fix,
            this.Grid_col_verteilt_var,
            this.Grid_col_erhalten,
            this.Grid_col_erhalten_fix,
            this.Grid_col_erhalten_var,
            this.Grid_col_gesamt,
            this.Grid_col_gesamt_fix,
            this.Grid_col_gesamt_var,
            this.Grid_col_verrpreis,
            this.Grid_col_verrpreis_fix,
            this.Grid_col_verrpreis_var,
            this.Grid_col_entlastung});
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(887, 558);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			// 
			// Grid_col_kst
			// 
			this.Grid_col_kst.HeaderText = "Kostenstelle";
			this.Grid_col_kst.Name = "Grid_col_kst";
			this.Grid_col_kst.ReadOnly = true;
			this.Grid_col_kst.Width = 96;
			// 
			// Grid_col_typ
			// 
			this.Grid_col_typ.HeaderText = "Typ";
			this.Grid_col_typ.Name = "Grid_col_typ";
			this.Grid_col_typ.ReadOnly = true;
			this.Grid_col_typ.Width = 64;
			// 
			// Grid_col_me
			// 
			this.Grid_col_me.HeaderText = "Mengen- einheit";
			this.Grid_col_me.Name = "Grid_col_me";
			this.Grid_col_me.ReadOnly = true;
			this.Grid_col_me.Width = 64;
			// 
			// Grid_col_verrkoa
			// 
			this.Grid_col_verrkoa.HeaderText = "Verrechnungs- kostenart";
			this.Grid_col_verrkoa.Name = "Grid_col_verrkoa";
			this.Grid_col_verrkoa.ReadOnly = true;
			this.Grid_col_verrkoa.Width = 64;
			// 
			// Grid_col_verteilt
			// 
			this.Grid_col_verteilt.HeaderText = "Betrag verteilt";
			this.Grid_col_verteilt.Name = "Grid_col_verteilt";
			this.Grid_col_verteilt.ReadOnly = true;
			this.Grid_col_verteilt.Width = 64;
			// 
			// Grid_col_verteilt_fix
			// 
			this.Grid_col_verteilt_fix.HeaderText = "Verteilt fix";
			this.Grid_col_verteilt_fix.Name = "Grid_col_verteilt_fix";
			this.Grid_col_verteilt_fix.ReadOnly = true;
			this.Grid_col_verteilt_fix.Width = 64;
			// 
			// Grid_col_verteilt_var
			// 
			this.Grid_col_verteilt_var.HeaderText = "Verteilt variabel";
			this.Grid_col_verteilt_var.Name = "Grid_col_verteilt_var";
			this.Grid_col_verteilt_var.ReadOnly = true;
			this.Grid_col_verteilt_var.Width = 64;
			// 
			// Grid_col_erhalten
			// 
			this.Grid_col_erhalten.HeaderText = "Betrag erhalten";
			this.Grid_col_erhalten.Name = "Grid_col_erhalten";
			this.Grid_col_erhalten.ReadOnly = true;
			this.Grid_col_erhalten.Width = 64;
			// 
			// Grid_col_erhalten_fix
			// 
			this.Grid_col_erhalten_fix.HeaderText = "Erhalten fix";
			this.Grid_col_erhalten_fix.Name = "Grid_col_erhalten_fix";
			this.Grid_col_erhalten_fix.ReadOnly = true;
			this.Grid_col_erhalten_fix.Width = 64;
			// 
			// Grid_col_erhalten_var
			// 
			this.Grid_col_erhalten_var.HeaderText = "Erhalten variabel";
			this.Grid_col_erhalten_var.Name = "Grid_col_erhalten_var";
			this.Grid_col_erhalten_var.ReadOnly = true;
			this.Grid_col_erhalten_var.Width = 64;
			// 
			// Grid_col_gesamt
			// 
			this.Grid_col_gesamt.HeaderText = "Gesamtkosten";
			this.Grid_col_gesamt.Name = "Grid_col_gesamt";
			this.Grid_col_gesamt.ReadOnly = true;
			this.Grid_col_gesamt.Width = 64;
			// 
			// Grid_col_gesamt_fix
			// 
			this.Grid_col_gesamt_fix.HeaderText = "Gesamtkosten fix";
			this.Grid_col_gesamt_fix.Name = "Grid_col_gesamt_fix";
			this.Grid_col_gesamt_fix.ReadOnly = true;
			this.Grid_col_gesamt_fix.Width = 64;
			// 
			// Grid_col_gesamt_var
			// 
			this.Grid_col_gesamt_var.HeaderText = "Gesamtkosten variabel";
			this.Grid_col_gesamt_var.Name = "Grid_col_gesamt_var";
			this.Grid_col_gesamt_var.ReadOnly = true;
			this.Grid_col_gesamt_var.Width = 64;
			// 
			// Grid_col_verrpreis
			// 
			this.Grid_col_verrpreis.HeaderText = "interner Verrechnungspreis";
			this.Grid_col_verrpreis.Name = "Grid_col_verrpreis";
			this.Grid_col_verrpreis.ReadOnly = true;
			this.Grid_col_verrpreis.Width = 64;
			// 
			// Grid_col_verrpreis_fix
			// 
			this.Grid_col_verrpreis_fix.HeaderText = "Verr.-preis fix";
			this.Grid_col_verrpreis_fix.Name = "Grid_col_verrpreis_fix";
			this.Grid_col_verrpreis_fix.ReadOnly = true;
			this.Grid_col_verrpreis_fix.Width = 64;
			// 
			// Grid_col_verrpreis_var
			// 
			this.Grid_col_verrpreis_var.HeaderText = "Verr.-preis var";
			this.Grid_col_verrpreis_var.Name = "Grid_col_verrpreis_var";
			this.Grid_col_verrpreis_var.ReadOnly = true;
			this.Grid_col_verrpreis_var.Width = 64;
			// 
			// Grid_col_entlastung
			// 
			this.Grid_col_entlastung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_col_entlastung.HeaderText = "Entlastungs- menge";
			this.Grid_col_entlastung.MinimumWidth = 100;
			this.Grid_col_entlastung.Name = "Grid_col_entlastung";
			this.Grid_col_entlastung.ReadOnly = true;
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(422, 116);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "CostingAllocationSession";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			// 
			// TVCostingAllocationSessionCCSumListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVCostingAllocationSessionCCSumListFrame";
			this.Size = new System.Drawing.Size(887, 558);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
