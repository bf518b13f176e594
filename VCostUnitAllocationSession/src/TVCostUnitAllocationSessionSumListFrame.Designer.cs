namespace VCostUnitAllocationSession
{
	public class TVCostUnitAllocationSessionSumListFrame : VarCom10.ImageListUserControl
	{
		public VarCom10.VStateGrid Grid;
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;
		private VarCom10.SharedImageList1 sharedImageList11;
		private VarCom10.VDataGridEditColumn Grid_col_umlagestufe;
		private VarCom10.VDataGridEditColumn Grid_col_eintrag;
		private VarCom10.VDataGridEditColumn Grid_col_vonkst;
		private VarCom10.VDataGridEditColumn Grid_col_vonktr;
		private VarCom10.VDataGridEditColumn Grid_col_gesamtbetrag;
		private VarCom10.VDataGridEditColumn Grid_col_ges_fix;
		private VarCom10.VDataGridEditColumn Grid_col_ges_prop;
		private VarCom10.VDataGridEditColumn Column_Amount;
		private VarCom10.VDataGridEditColumn Grid_col_mess_an;
		private VarCom10.VDataGridEditColumn Grid_col_menge;
		private VarCom10.VDataGridEditColumn Grid_col_mengeneinheit;
		private VarCom10.VDataGridEditColumn Grid_col_koa_entl;
		private VarCom10.VDataGridEditColumn Grid_col_koa_bel;
		private VarCom10.VDataGridEditColumn Grid_col_verr_prop;
		private VarCom10.VDataGridEditColumn Grid_col_verr_fix;
		private VarCom10.VDataGridEditColumn Grid_col_verr_ges;
		private VarCom10.VDataGridEditColumn Grid_col_mess_von;
		private VarCom10.VDataGridEditColumn GroupFrom;
		private VarCom10.VDataGridEditColumn STATUS;
		private VarCom10.VDataGridEditColumn Error;
		private VarCom10.VDataGridEditColumn ROWS_COL;
		internal VarCom10.TVTranslator VTranslator1;
		protected CostUnitAllocationSessionSumListState mState;
		
		private System.ComponentModel.IContainer components = null;
		
		public TVCostUnitAllocationSessionSumListFrame() : base()
		{
			bool bSucceed = false;
			try
			{
				InitializeComponent();
				bSucceed = true;
			}
			finally
			{
				if (!bSucceed)
					base.Dispose(true);
			}
		}
		
		public void SetState(CostUnitAllocationSessionSumListState state)
		{
			this.mState = state;
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						((System.IDisposable)(components)).Dispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle Grid_style = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostUnitAllocationSessionSumListFrame));
			this.Grid = new VarCom10.VStateGrid();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists) this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1) this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.Grid_col_umlagestufe = new VarCom10.VDataGridEditColumn();
			this.Grid_col_eintrag = new VarCom10.VDataGridEditColumn();
			this.Grid_col_vonkst = new VarCom10.VDataGridEditColumn();
			this.Grid_col_vonktr = new VarCom10.VDataGridEditColumn();
			this.Grid_col_gesamtbetrag = new VarCom10.VDataGridEditColumn();
			this.Grid_col_ges_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_ges_prop = new VarCom10.VDataGridEditColumn();
			this.Column_Amount = new VarCom10.VDataGridEditColumn();
			this.Grid_col_mess_an = new VarCom10.VDataGridEditColumn();
			this.Grid_col_menge = new VarCom10.VDataGridEditColumn();
			this.Grid_col_mengeneinheit = new VarCom10.VDataGridEditColumn();
			this.Grid_col_koa_entl = new VarCom10.VDataGridEditColumn();
			this.Grid_col_koa_bel = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verr_prop = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verr_fix = new VarCom10.VDataGridEditColumn();
			this.Grid_col_verr_ges = new VarCom10.VDataGridEditColumn();
			this.Grid_col_mess_von = new VarCom10.VDataGridEditColumn();
			this.GroupFrom = new VarCom10.VDataGridEditColumn();
			this.STATUS = new VarCom10.VDataGridEditColumn();
			this.Error = new VarCom10.VDataGridEditColumn();
			this.ROWS_COL = new VarCom10.VDataGridEditColumn();
			((System.ComponentModel.ISupportInitialize) this.Grid).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.VTranslator1).BeginInit();
			this.SuspendLayout();
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = false;
			Grid_style.BackColor = System.Drawing.SystemColors.Info;
			Grid_style.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Grid.AlternatingRowsDefaultCellStyle = Grid_style;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection) (resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection) (resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     	this.Grid_col_umlagestufe, 
                                                                                     	this.Grid_col_eintrag, 
                                                                                     	this.Grid_col_vonkst, 
                                                                                     	this.Grid_col_vonktr, 
                                                                                     	this.Grid_col_gesamtbetrag, 
                                                                                     	this.Grid_col_ges_fix, 
                                                                                     	this.Grid_col_ges_prop, 
                                                                                     	this.Column_Amount, 
                                                                                     	this.Grid_col_mess_an, 
                                                                                     	this.Grid_col_menge, 
                                                                                     	this.Grid_col_mengeneinheit, 
                                                                                     	this.Grid_col_koa_entl, 
                                                                                     	this.Grid_col_koa_bel, 
                                                                                     	this.Grid_col_verr_prop, 
                                                                                     	this.Grid_col_verr_fix, 
                                                                                     	this.Grid_col_verr_ges, 
                                                                                     	this.Grid_col_mess_von, 
                                                                                     	this.GroupFrom, 
                                                                                     	this.STATUS, 
                                                                                     	this.Error, 
                                                                                     	this.ROWS_COL});
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = this.BaseImageListSmall;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = true;
			this.Grid.Size = new System.Drawing.Size(1249, 564);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridDrawCell);
			this.Grid.Click += new System.EventHandler(this.GridClick);
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(422, 116);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "CostUnitAllocationSession";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			this.Grid_col_umlagestufe.HeaderText = "Umlage- stufe";
			this.Grid_col_umlagestufe.Name = "Grid_col_umlagestufe";
			this.Grid_col_umlagestufe.ReadOnly = true;
			this.Grid_col_umlagestufe.Width = 96;
			this.Grid_col_eintrag.HeaderText = "Eintrag";
			this.Grid_col_eintrag.Name = "Grid_col_eintrag";
			this.Grid_col_eintrag.ReadOnly = true;
			this.Grid_col_eintrag.Width = 64;
			this.Grid_col_vonkst.HeaderText = "Von KST";
			this.Grid_col_vonkst.Name = "Grid_col_vonkst";
			this.Grid_col_vonkst.ReadOnly = true;
			this.Grid_col_vonkst.Width = 64;
			this.Grid_col_vonktr.HeaderText = "Von KTR";
			this.Grid_col_vonktr.Name = "Grid_col_vonktr";
			this.Grid_col_vonktr.ReadOnly = true;
			this.Grid_col_vonktr.Width = 64;
			this.Grid_col_gesamtbetrag.HeaderText = "Gesamtbetrag";
			this.Grid_col_gesamtbetrag.Name = "Grid_col_gesamtbetrag";
			this.Grid_col_gesamtbetrag.ReadOnly = true;
			this.Grid_col_gesamtbetrag.Width = 64;
			this.Grid_col_ges_fix.HeaderText = "Davon fix";
			this.Grid_col_ges_fix.Name = "Grid_col_ges_fix";
			this.Grid_col_ges_fix.ReadOnly = true;
			this.Grid_col_ges_fix.Width = 64;
			this.Grid_col_ges_prop.HeaderText = "Davon proportional";
			this.Grid_col_ges_prop.Name = "Grid_col_ges_prop";
			this.Grid_col_ges_prop.ReadOnly = true;
			this.Grid_col_ges_prop.Width = 64;
			this.Column_Amount.HeaderText = "Betrag erhalten";
			this.Column_Amount.Name = "Column_Amount";
			this.Column_Amount.ReadOnly = true;
			this.Grid_col_mess_an.HeaderText = "Messgrösse an";
			this.Grid_col_mess_an.Name = "Grid_col_mess_an";
			this.Grid_col_mess_an.ReadOnly = true;
			this.Grid_col_mess_an.Width = 64;
			this.Grid_col_menge.HeaderText = "Menge";
			this.Grid_col_menge.Name = "Grid_col_menge";
			this.Grid_col_menge.ReadOnly = true;
			this.Grid_col_menge.Width = 79;
			this.Grid_col_mengeneinheit.HeaderText = "Mengeneinheit";
			this.Grid_col_mengeneinheit.Name = "Grid_col_mengeneinheit";
			this.Grid_col_mengeneinheit.ReadOnly = true;
			this.Grid_col_mengeneinheit.Width = 64;
			this.Grid_col_koa_entl.HeaderText = "KOA Entlastung";
			this.Grid_col_koa_entl.Name = "Grid_col_koa_entl";
			this.Grid_col_koa_entl.ReadOnly = true;
			this.Grid_col_koa_entl.Width = 64;
			this.Grid_col_koa_bel.HeaderText = "KOA Belastung";
			this.Grid_col_koa_bel.Name = "Grid_col_koa_bel";
			this.Grid_col_koa_bel.ReadOnly = true;
			this.Grid_col_koa_bel.Width = 64;
			this.Grid_col_verr_prop.HeaderText = "Int.Verrechnungs- satz prop.";
			this.Grid_col_verr_prop.Name = "Grid_col_verr_prop";
			this.Grid_col_verr_prop.ReadOnly = true;
			this.Grid_col_verr_prop.Width = 47;
			this.Grid_col_verr_fix.HeaderText = "Int.Verrechnungs- satz fix";
			this.Grid_col_verr_fix.Name = "Grid_col_verr_fix";
			this.Grid_col_verr_fix.ReadOnly = true;
			this.Grid_col_verr_fix.Width = 45;
			this.Grid_col_verr_ges.HeaderText = "Int.Verrechnungs- satz gesamt";
			this.Grid_col_verr_ges.Name = "Grid_col_verr_ges";
			this.Grid_col_verr_ges.ReadOnly = true;
			this.Grid_col_verr_ges.Width = 91;
			this.Grid_col_mess_von.HeaderText = "Messgrösse von";
			this.Grid_col_mess_von.MinimumWidth = 100;
			this.Grid_col_mess_von.Name = "Grid_col_mess_von";
			this.Grid_col_mess_von.ReadOnly = true;
			this.GroupFrom.HeaderText = "GroupFrom";
			this.GroupFrom.Name = "GroupFrom";
			this.GroupFrom.ReadOnly = true;
			this.STATUS.HeaderText = "Status";
			this.STATUS.Name = "STATUS";
			this.STATUS.ReadOnly = true;
			this.STATUS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.STATUS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.STATUS.Width = 30;
			this.Error.HeaderText = "Error";
			this.Error.Name = "Error";
			this.Error.ReadOnly = true;
			this.Error.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Error.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ROWS_COL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ROWS_COL.HeaderText = "Rows";
			this.ROWS_COL.Name = "ROWS_COL";
			this.ROWS_COL.ReadOnly = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Name = "TVCostUnitAllocationSessionSumListFrame";
			this.Size = new System.Drawing.Size(1249, 564);
			((System.ComponentModel.ISupportInitialize) this.Grid).EndInit();
			((System.ComponentModel.ISupportInitialize) this.VTranslator1).EndInit();
			this.ResumeLayout(false);
		}
		
		private void GridDrawCell(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
		}
		
		private void GridClick(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
