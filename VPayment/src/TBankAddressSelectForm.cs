/*
 * A modal dialog that lists bank addresses in a read-only, full-row-select grid. An
 * AdvancePaymentDetailState fills the grid and reads the chosen row back. The state-taking
 * constructor stores that state and translates the form. ShowDialog asks the state to fill the
 * grid before the dialog opens. OK hands the form back to the state and then closes; Cancel only
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using VPayment;

namespace VPayment
{
	public class TBankAddressSelectForm : TVForm
	{
		public VarCom10.TVPanel OuterPanel;
		public VarCom10.TVPanel ButtonPanel;
		public VarCom10.TVPanel ButtonRightPanel;
		public System.Windows.Forms.Button CancelButton;
		public System.Windows.Forms.Button OkButton;
		public VarCom10.VStateGrid BankAddressSelectGrid;
		public VarCom10.TVTranslator BankAddressSelectTranslator;
		public VarCom10.TVTranslator ButtonTranslator;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_column_1;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_column_2;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_colSwift;
		private VarCom10.VDataGridEditColumn col_IBAN;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_column_0;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_colBranch;
		private VarCom10.VDataGridEditColumn BankAddressSelectGrid_column_3;
		public VarCom10.TVHelpInfo VHelpInfo1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only by the state-taking constructor; used to fill the grid and to accept the
		/// selection.
		/// </summary>
		AdvancePaymentDetailState mState;

		public TBankAddressSelectForm(AdvancePaymentDetailState state)
		{
			InitializeComponent();
			mState = state;
			GuiHelper.TranslateComponent(this);
		}
		/// <summary>
		/// Leaves mState null and skips translation.
		/// </summary>
		public TBankAddressSelectForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides Form.ShowDialog rather than overriding it, so the grid is filled only when called
		/// through this type.
		/// </summary>
		public void ShowDialog()
		{
			mState.FillAllBankAddresses(this);
			base.ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The finally makes base.Dispose run even if disposing the components throws.
			if( disposing )
			{
				try
				{
					if(components != null)
					{
						components.Dispose();
					}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TBankAddressSelectForm));
			this.OuterPanel = new VarCom10.TVPanel();
			this.ButtonPanel = new VarCom10.TVPanel();
			this.ButtonRightPanel = new VarCom10.TVPanel();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.BankAddressSelectGrid = new VarCom10.VStateGrid();
			this.BankAddressSelectGrid_column_1 = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectGrid_column_2 = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectGrid_colSwift = new VarCom10.VDataGridEditColumn();
			this.col_IBAN = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectGrid_column_0 = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectGrid_colBranch = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectGrid_column_3 = new VarCom10.VDataGridEditColumn();
			this.BankAddressSelectTranslator = new VarCom10.TVTranslator();
			this.ButtonTranslator = new VarCom10.TVTranslator();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.OuterPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.ButtonRightPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BankAddressSelectGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BankAddressSelectTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).BeginInit();
			this.SuspendLayout();
			// 
			// OuterPanel
			// 
			this.OuterPanel.Controls.Add(this.ButtonPanel);
			this.OuterPanel.Controls.Add(this.BankAddressSelectGrid);
			this.OuterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OuterPanel.Location = new System.Drawing.Point(0, 0);
			this.OuterPanel.Name = "OuterPanel";
			this.OuterPanel.ShouldTranslate = true;
			this.OuterPanel.Size = new System.Drawing.Size(715, 229);
			this.OuterPanel.TabIndex = 0;
			this.OuterPanel.Text = null;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.ButtonRightPanel);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 189);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.ShouldTranslate = true;
			this.ButtonPanel.Size = new System.Drawing.Size(715, 40);
			this.ButtonPanel.TabIndex = 0;
			this.ButtonPanel.Text = null;
			// 
			// ButtonRightPanel
			// 
			this.ButtonRightPanel.Controls.Add(this.CancelButton);
			this.ButtonRightPanel.Controls.Add(this.OkButton);
			this.ButtonRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.ButtonRightPanel.Location = new System.Drawing.Point(555, 0);
			this.ButtonRightPanel.Name = "ButtonRightPanel";
			this.ButtonRightPanel.ShouldTranslate = true;
			this.ButtonRightPanel.Size = new System.Drawing.Size(160, 40);
			this.ButtonRightPanel.TabIndex = 0;
			this.ButtonRightPanel.Text = null;
			// 
			// CancelButton
			// 
			this.CancelButton.Location = new System.Drawing.Point(85, 10);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 25);
			this.CancelButton.TabIndex = 1;
			this.CancelButton.Tag = "5024";
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButtonClick);
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(0, 10);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Tag = "5023";
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// BankAddressSelectGrid
			// 
			this.BankAddressSelectGrid.AdditionalExcelInfo = null;
			this.BankAddressSelectGrid.AdvanceOnEnter = true;
			this.BankAddressSelectGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.BankAddressSelectGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("BankAddressSelectGrid.ColumnHidden")));
			this.BankAddressSelectGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("BankAddressSelectGrid.ColumnHide")));
			this.BankAddressSelectGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BankAddressSelectGrid_column_1,
            this.BankAddressSelectGrid_column_2,
            this.BankAddressSelectGrid_colSwift,
            this.col_IBAN,
            this.BankAddressSelectGrid_column_0,
            this.BankAddressSelectGrid_colBranch,
            this.BankAddressSelectGrid_column_3});
			this.BankAddressSelectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BankAddressSelectGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.BankAddressSelectGrid.EditorMode = false;
			this.BankAddressSelectGrid.FixedCols = 0;
			this.BankAddressSelectGrid.GridImages = null;
			this.BankAddressSelectGrid.Location = new System.Drawing.Point(0, 0);
			this.BankAddressSelectGrid.Name = "BankAddressSelectGrid";
			this.BankAddressSelectGrid.ReadOnly = true;
			this.BankAddressSelectGrid.RowsCount = 1;
			this.BankAddressSelectGrid.RowTemplate.Height = 21;
			this.BankAddressSelectGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.BankAddressSelectGrid.ShowMaxMinDate = false;
			this.BankAddressSelectGrid.ShowZero = false;
			this.BankAddressSelectGrid.Size = new System.Drawing.Size(715, 229);
			this.BankAddressSelectGrid.TabIndex = 1;
			this.BankAddressSelectGrid.Tag = "5050";
			this.BankAddressSelectGrid.VFixedColumns = 0;
			this.BankAddressSelectGrid.VRowSelection = true;
			this.BankAddressSelectGrid.OnCanEditCell += new VarCom10.OnCanEditCellEvent(this.BankAddressSelectGridVOnCanEditCell);
			// 
			// BankAddressSelectGrid_column_1
			// 
			this.BankAddressSelectGrid_column_1.HeaderText = "Sorting Code";
			this.BankAddressSelectGrid_column_1.Name = "BankAddressSelectGrid_column_1";
			this.BankAddressSelectGrid_column_1.ReadOnly = true;
			this.BankAddressSelectGrid_column_1.Width = 90;
			// 
			// BankAddressSelectGrid_column_2
			// 
			this.BankAddressSelectGrid_column_2.HeaderText = "Bank Account Number";
			this.BankAddressSelectGrid_column_2.Name = "BankAddressSelectGrid_column_2";
			this.BankAddressSelectGrid_column_2.ReadOnly = true;
			this.BankAddressSelectGrid_column_2.Width = 120;
			// 
			// BankAddressSelectGrid_colSwift
			// 
			this.BankAddressSelectGrid_colSwift.HeaderText = "SWIFT";
			this.BankAddressSelectGrid_colSwift.Name = "BankAddressSelectGrid_colSwift";
			this.BankAddressSelectGrid_colSwift.ReadOnly = true;
			this.BankAddressSelectGrid_colSwift.Width = 70;
			// 
			// col_IBAN
			// 
			this.col_IBAN.HeaderText = "IBAN";
			this.col_IBAN.Name = "col_IBAN";
			this.col_IBAN.ReadOnly = true;
			// 
			// BankAddressSelectGrid_column_0
			// 
			this.BankAddressSelectGrid_column_0.HeaderText = "Name";
			this.BankAddressSelectGrid_column_0.Name = "BankAddressSelectGrid_column_0";
			this.BankAddressSelectGrid_column_0.ReadOnly = true;
			this.BankAddressSelectGrid_column_0.Width = 70;
			// 
			// BankAddressSelectGrid_colBranch
			// 
			this.BankAddressSelectGrid_colBranch.HeaderText = "Branch";
			this.BankAddressSelectGrid_colBranch.Name = "BankAddressSelectGrid_colBranch";
			this.BankAddressSelectGrid_colBranch.ReadOnly = true;
			this.BankAddressSelectGrid_colBranch.Width = 70;
			// 
			// BankAddressSelectGrid_column_3
			// 
			this.BankAddressSelectGrid_column_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.BankAddressSelectGrid_column_3.HeaderText = "Deviating Owner";
			this.BankAddressSelectGrid_column_3.Name = "BankAddressSelectGrid_column_3";
			this.BankAddressSelectGrid_column_3.ReadOnly = true;
			// 
			// BankAddressSelectTranslator
			// 
			this.BankAddressSelectTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BankAddressSelectTranslator.BackgroundImage")));
			this.BankAddressSelectTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.BankAddressSelectTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BankAddressSelectTranslator.DifferentParent = null;
			this.BankAddressSelectTranslator.Location = new System.Drawing.Point(138, 192);
			this.BankAddressSelectTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.BankAddressSelectTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.BankAddressSelectTranslator.Module = "SelectBankAddress";
			this.BankAddressSelectTranslator.Name = "BankAddressSelectTranslator";
			this.BankAddressSelectTranslator.ParentControl = this;
			this.BankAddressSelectTranslator.Size = new System.Drawing.Size(26, 26);
			this.BankAddressSelectTranslator.TabIndex = 1;
			// 
			// ButtonTranslator
			// 
			this.ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonTranslator.BackgroundImage")));
			this.ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ButtonTranslator.DifferentParent = "button";
			this.ButtonTranslator.Location = new System.Drawing.Point(10, 192);
			this.ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.Module = "base";
			this.ButtonTranslator.Name = "ButtonTranslator";
			this.ButtonTranslator.ParentControl = this.ButtonPanel;
			this.ButtonTranslator.Size = new System.Drawing.Size(26, 26);
			this.ButtonTranslator.TabIndex = 2;
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "SelectBankAddress";
			this.VHelpInfo1.Location = new System.Drawing.Point(60, 192);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 3;
			// 
			// TBankAddressSelectForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(715, 229);
			this.Controls.Add(this.OuterPanel);
			this.Controls.Add(this.BankAddressSelectTranslator);
			this.Controls.Add(this.ButtonTranslator);
			this.Controls.Add(this.VHelpInfo1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ID = "BankAddressSelectForm";
			this.Location = new System.Drawing.Point(404, 220);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(330, 250);
			this.Name = "TBankAddressSelectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "5090";
			this.Text = "Select Bank Address";
			this.Load += new System.EventHandler(this.TBankAddressSelectForm_Load);
			this.Shown += new System.EventHandler(this.FormShow);
			this.OuterPanel.ResumeLayout(false);
			this.ButtonPanel.ResumeLayout(false);
			this.ButtonRightPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BankAddressSelectGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BankAddressSelectTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after the grid is filled, so row 0 can be preselected.
		/// </summary>
		private void FormShow(object Sender, System.EventArgs e)
		{
			BankAddressSelectGrid.Focus();
			BankAddressSelectGrid.SelectRow(0);
        }

		private void FormCreate(object Sender, System.EventArgs e)
		{

		}

		private void BankAddressSelectGridVOnCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
		{
			// Refuses editing for every cell, in line with the read-only grid.
			CanEdit = false;
		}

		private void OkButtonClick(object Sender, System.EventArgs e)
		{
			// The state reads the selection before the form closes.
			mState.AcceptBankAddresses(this);
			Close();
		}

		private void CancelButtonClick(object Sender, System.EventArgs e)
		{
			Close();
		}

		private void TBankAddressSelectForm_Load(object sender, EventArgs e)
		{
            // Copies the icon of the first form in Application.OpenForms.
            this.Icon = Application.OpenForms[0].Icon;
        }
	}
}
