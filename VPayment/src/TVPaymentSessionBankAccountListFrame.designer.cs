namespace VPayment
{
	using Burkovsky.Controls;
	using VarCom10;

	public class TVPaymentSessionBankAccountListFrame : VarCom10.ImageListUserControl, VarCom10.IFrame
	{
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;

		VarCom10.VDataGridEditColumn Grid_Bankaccount_Code;
		private VarCom10.VDataGridEditColumn Grid_Bankaccount_Shortname;
		private VarCom10.VDataGridEditColumn Grid_colBankaccountCountry;
		private VarCom10.VDataGridEditColumn Grid_colSortimgCode;
		private VarCom10.VDataGridEditColumn Grid_colAccountNumber;
		private VarCom10.VDataGridEditColumn Grid_colBankAccountSwift;
		private VarCom10.VDataGridEditColumn Grid_colBankAccountIban;
		private VarCom10.VDataGridEditColumn Grid_colGenerateSEPA;
		private VarCom10.VDataGridEditColumn Grid_colSepaExpressDirectDebit;
		private VarCom10.VDataGridEditColumn Grid_colCurrency;
		private VarCom10.VDataGridEditColumn Grid_colBalance;
		private VarCom10.VDataGridEditColumn Grid_colBalanceBefore;
		private VarCom10.VDataGridEditColumn Grid_colMaxTotalOfPayments;
		private VarCom10.VDataGridEditColumn Grid_colModeOfPayment;
		private VarCom10.VDataGridEditColumn Grid_colCurrencyInvoice;

		public VarCom10.TVTranslator VTranslator1;

		
		protected PaymentSessionBankAccountListState mState;

		
		public TVPaymentSessionBankAccountListFrame()
			: base()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		
		public void SetState(PaymentSessionBankAccountListState state)
		{
			this.mState = state;
		}

		public virtual VarCom10.TVTranslator GetTranslator()
		{
			return this.VTranslator1;
		}

		public virtual Burkovsky.Controls.TTntAction GetNewAction()
		{
			return this.NewAction;
		}
		
		public virtual Burkovsky.Controls.TTntAction GetDeleteAction()
		{
			return this.DeleteAction;
		}

		public virtual VarCom10.VStateGrid GetGrid()
		{
			return Grid;
		}
		
		
		#region Windows.Forms Designer
		
		private System.ComponentModel.IContainer components = null;
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if ((disposing))
			{
				try
				{
					this.components?.Dispose();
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
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVPaymentSessionBankAccountListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_Bankaccount_Code = new VarCom10.VDataGridEditColumn();
			this.Grid_Bankaccount_Shortname = new VarCom10.VDataGridEditColumn();
			this.Grid_colBankaccountCountry = new VarCom10.VDataGridEditColumn();
			this.Grid_colSortimgCode = new VarCom10.VDataGridEditColumn();
			this.Grid_colAccountNumber = new VarCom10.VDataGridEditColumn();
			this.Grid_colCurrency = new VarCom10.VDataGridEditColumn();
			this.Grid_colBalance = new VarCom10.VDataGridEditColumn();
			this.Grid_colBalanceBefore = new VarCom10.VDataGridEditColumn();
			this.Grid_colMaxTotalOfPayments = new VarCom10.VDataGridEditColumn();
			this.Grid_colModeOfPayment = new VarCom10.VDataGridEditColumn();
			this.Grid_colCurrencyInvoice = new VarCom10.VDataGridEditColumn();
			this.Grid_colBankAccountSwift = new VarCom10.VDataGridEditColumn();
			this.Grid_colBankAccountIban = new VarCom10.VDataGridEditColumn();
			this.Grid_colGenerateSEPA = new VarCom10.VDataGridEditColumn();
			this.Grid_colSepaExpressDirectDebit = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ActionList1 = new VarCom10.TTntActionList(components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(1043, 315);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Grid_Bankaccount_Code, this.Grid_Bankaccount_Shortname, this.Grid_colBankaccountCountry, this.Grid_colSortimgCode, this.Grid_colAccountNumber, this.Grid_colCurrency, this.Grid_colBalance, this.Grid_colBalanceBefore, this.Grid_colMaxTotalOfPayments, this.Grid_colModeOfPayment, this.Grid_colCurrencyInvoice, this.Grid_colBankAccountSwift, this.Grid_colBankAccountIban, this.Grid_colGenerateSEPA, this.Grid_colSepaExpressDirectDebit });
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(1043, 315);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// Grid_Bankaccount_Code
			// 
			this.Grid_Bankaccount_Code.HeaderText = "Bankaccount Code";
			this.Grid_Bankaccount_Code.Name = "Grid_Bankaccount_Code";
			this.Grid_Bankaccount_Code.Width = 90;
			// 
			// Grid_Bankaccount_Shortname
			// 
			this.Grid_Bankaccount_Shortname.HeaderText = "Bankaccount Shortname";
			this.Grid_Bankaccount_Shortname.Name = "Grid_Bankaccount_Shortname";
			this.Grid_Bankaccount_Shortname.Width = 90;
			// 
			// Grid_colBankaccountCountry
			// 
			this.Grid_colBankaccountCountry.HeaderText = "Bankaccount Country";
			this.Grid_colBankaccountCountry.Name = "Grid_colBankaccountCountry";
			this.Grid_colBankaccountCountry.Width = 90;
			// 
			// Grid_colSortimgCode
			// 
			this.Grid_colSortimgCode.HeaderText = "Sorting Code";
			this.Grid_colSortimgCode.Name = "Grid_colSortimgCode";
			this.Grid_colSortimgCode.Width = 90;
			// 
			// Grid_colAccountNumber
			// 
			this.Grid_colAccountNumber.HeaderText = "Account Number";
			this.Grid_colAccountNumber.Name = "Grid_colAccountNumber";
			this.Grid_colAccountNumber.Width = 90;
			// 
			// Grid_colCurrency
			// 
			this.Grid_colCurrency.HeaderText = "Currency";
			this.Grid_colCurrency.Name = "Grid_colCurrency";
			this.Grid_colCurrency.Width = 90;
			// 
			// Grid_colBalance
			// 
			this.Grid_colBalance.HeaderText = "Balance";
			this.Grid_colBalance.Name = "Grid_colBalance";
			this.Grid_colBalance.Width = 90;
			// 
			// Grid_colBalanceBefore
			// 
			this.Grid_colBalanceBefore.HeaderText = "Balance Before";
			this.Grid_colBalanceBefore.Name = "Grid_colBalanceBefore";
			this.Grid_colBalanceBefore.Width = 120;
			// 
			// Grid_colMaxTotalOfPayments
			// 
			this.Grid_colMaxTotalOfPayments.HeaderText = "Max Total of Payments";
			this.Grid_colMaxTotalOfPayments.Name = "Grid_colMaxTotalOfPayments";
			// 
			// Grid_colModeOfPayment
			// 
			this.Grid_colModeOfPayment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colModeOfPayment.HeaderText = "Mode of Payment";
			this.Grid_colModeOfPayment.MinimumWidth = 90;
			this.Grid_colModeOfPayment.Name = "Grid_colModeOfPayment";
			// 
			// Grid_colCurrencyInvoice
			// 
			this.Grid_colCurrencyInvoice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colCurrencyInvoice.HeaderText = "Currency Invoice";
			this.Grid_colCurrencyInvoice.MinimumWidth = 90;
			this.Grid_colCurrencyInvoice.Name = "Grid_colCurrencyInvoice";
			// 
			// Grid_colBankAccountSwift
			// 
			this.Grid_colBankAccountSwift.HeaderText = "SWIFT";
			this.Grid_colBankAccountSwift.Name = "Grid_colBankAccountSwift";
			this.Grid_colBankAccountSwift.Width = 90;
			this.Grid_colBankAccountSwift.Visible = false;
			// 
			// Grid_colBankAccountIban
			// 
			this.Grid_colBankAccountIban.HeaderText = "IBAN";
			this.Grid_colBankAccountIban.Name = "Grid_colBankAccountIban";
			this.Grid_colBankAccountIban.Width = 90;
			this.Grid_colBankAccountIban.Visible = false;
			// 
			// Grid_colGenerateSEPA
			// 
			this.Grid_colGenerateSEPA.HeaderText = "Generate SEPA";
			this.Grid_colGenerateSEPA.Name = "Grid_colGenerateSEPA";
			this.Grid_colGenerateSEPA.Width = 90;
			this.Grid_colGenerateSEPA.Visible = false;
			// 
			// Grid_colSepaExpressDirectDebit
			// 
			this.Grid_colSepaExpressDirectDebit.HeaderText = "SEPA Express Direct Debit";
			this.Grid_colSepaExpressDirectDebit.Name = "Grid_colSepaExpressDirectDebit";
			this.Grid_colSepaExpressDirectDebit.Width = 90;
			this.Grid_colSepaExpressDirectDebit.Visible = false;
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.New1, this.Delete1 });
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(108, 48);
			// 
			// New1
			// 
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(107, 22);
			this.New1.Text = "New";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(107, 22);
			this.Delete1.Text = "Delete";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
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
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
			// 
			// DeleteAction
			// 
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(96, 32);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "PaymentSessionBankAccountList";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = (System.Windows.Forms.Control)this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			// 
			// TVPaymentSessionBankAccountListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVPaymentSessionBankAccountListFrame";
			this.Size = new System.Drawing.Size(1043, 315);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			this.ResumeLayout(false);
		}

		private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
			mState.Delete();
		}
		
		private void NewActionExecute(object Sender, System.EventArgs e)
		{
			mState.Create();
		}
		#endregion
	}
}
