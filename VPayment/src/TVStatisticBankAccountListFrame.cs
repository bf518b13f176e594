/*
 * Builds a fixed layout: a panel docked to fill the frame holds a grid with twelve bank-account
 * columns, while the action list and translator sit on the frame as small hidden or fixed-size
 * helpers. The frame keeps no data of its own; a state object is handed in through SetState and
 * reaches the grid, translator and actions only through the Get methods. The New and Delete
 * actions are wired to handlers in InitializeComponent, and those handlers pass straight to the
 * state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BaseWrapper;
using ForwardSoftware.Windows.Forms;
using VarCom10;
using Burkovsky.Controls;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.ComponentModel.Design;
using System.Reflection;
namespace VPayment
{
	/// <summary>
	/// Read-only overview of bank accounts for a payment session; the frame only exposes its
	/// controls, and StatisticBankAccountListState fills the grid and carries out the actions.
	/// </summary>
	public class TVStatisticBankAccountListFrame : ImageListUserControl, IFrame
	{
		public TVPanel Panel_Aligner;
		public VStateGrid Grid;
		public TTntActionList ActionList1;
		/// <summary>
		/// Each popup menu item is bound to one of these actions through ActionList1.SetAction, so
		/// clicking the item runs the same Execute handler.
		/// </summary>
		public TTntAction NewAction;
		public TTntAction DeleteAction;
		public ContextMenuStrip TablePopupMenu;
		public ToolStripMenuItem New1;
		public ToolStripMenuItem Delete1;
		private VDataGridEditColumn Grid_Bankaccount_Code;
		private VDataGridEditColumn Grid_Bankaccount_Shortname;
		private VDataGridEditColumn Grid_colBankaccountCountry;
		private VDataGridEditColumn Grid_colSortimgCode;
		private VDataGridEditColumn Grid_colAccountNumber;
		private VDataGridEditColumn Grid_colCurrency;
		private VDataGridEditColumn Grid_colBalance;
		private VDataGridEditColumn Grid_colBalanceBefore;
		private VDataGridEditColumn Grid_colTotalOf;
		private VDataGridEditColumn Grid_colNewBalance;
		private VDataGridEditColumn Grid_colMaxTotalOfPayments;
		private VDataGridEditColumn Grid_colDeviation;
		public TVTranslator VTranslator1;
		/// <summary>
		/// Stays null until SetState is called; the frame never creates a state itself.
		/// </summary>
		protected StatisticBankAccountListState mState;
		/// <summary>
		/// Holds the action list and popup menu, since both are built with it; DisposeComponents
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public TVStatisticBankAccountListFrame()
		{
			// If InitializeComponent throws partway through, the controls created so far are
			// disposed before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!(initialized))
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// This must be called before New or Delete runs; those handlers use mState without a null
		/// check.
		/// </summary>
		public void SetState(StatisticBankAccountListState state)
		{
			mState = state;
		}
		public virtual TVTranslator GetTranslator()
		{
			return VTranslator1;
		}
		public virtual TTntAction GetNewAction()
		{
			return NewAction;
		}
		public virtual TTntAction GetDeleteAction()
		{
			return DeleteAction;
		}
		public virtual VStateGrid GetGrid()
		{
			return Grid;
		}
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		/// <summary>
		/// Layout is suspended and the grid, action list and translator are inside
		/// BeginInit/EndInit, so all properties are set before any layout or initialization runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVStatisticBankAccountListFrame));
			this.Panel_Aligner = new TVPanel();
			this.Grid = new VStateGrid();
			this.ActionList1 = new TTntActionList(this.components);
			this.DeleteAction = new TTntAction();
			this.NewAction = new TTntAction();
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.VTranslator1 = new TVTranslator();
			this.Grid_Bankaccount_Code = new VDataGridEditColumn();
			this.Grid_Bankaccount_Shortname = new VDataGridEditColumn();
			this.Grid_colBankaccountCountry = new VDataGridEditColumn();
			this.Grid_colSortimgCode = new VDataGridEditColumn();
			this.Grid_colAccountNumber = new VDataGridEditColumn();
			this.Grid_colCurrency = new VDataGridEditColumn();
			this.Grid_colBalance = new VDataGridEditColumn();
			this.Grid_colBalanceBefore = new VDataGridEditColumn();
			this.Grid_colTotalOf = new VDataGridEditColumn();
			this.Grid_colNewBalance = new VDataGridEditColumn();
			this.Grid_colMaxTotalOfPayments = new VDataGridEditColumn();
			this.Grid_colDeviation = new VDataGridEditColumn();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			base.SuspendLayout();
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(1040, 255);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			alternatingCellStyle.BackColor = System.Drawing.SystemColors.Info;
			alternatingCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = (System.Collections.Specialized.StringCollection)resources.GetObject("Grid.ColumnHidden");
			this.Grid.ColumnHide = (System.Collections.Specialized.StringCollection)resources.GetObject("Grid.ColumnHide");
			this.Grid.Columns.AddRange(new DataGridViewColumn[] {
				this.Grid_Bankaccount_Code,
				this.Grid_Bankaccount_Shortname,
				this.Grid_colBankaccountCountry,
				this.Grid_colSortimgCode,
				this.Grid_colAccountNumber,
				this.Grid_colCurrency,
				this.Grid_colBalance,
				this.Grid_colBalanceBefore,
				this.Grid_colTotalOf,
				this.Grid_colNewBalance,
				this.Grid_colMaxTotalOfPayments,
				this.Grid_colDeviation});
			this.Grid.Dock = DockStyle.Fill;
			this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(1040, 255);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
			this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(DeleteActionExecute);
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "NewAction";
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(NewActionExecute);
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(116, 22);
			this.New1.Text = "New";
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(116, 22);
			this.Delete1.Text = "Delete";
			this.TablePopupMenu.Items.AddRange(new ToolStripItem[] {
				this.New1,
				this.Delete1});
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(117, 48);
			this.VTranslator1.BackgroundImage = (Image)resources.GetObject("VTranslator1.BackgroundImage");
			this.VTranslator1.BackgroundImageLayout = ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(96, 32);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "PaymentSessionBankAccountList";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			this.Grid_Bankaccount_Code.HeaderText = "Bankaccount Code";
			this.Grid_Bankaccount_Code.Name = "Grid_Bankaccount_Code";
			this.Grid_Bankaccount_Code.Width = 90;
			this.Grid_Bankaccount_Shortname.HeaderText = "Bankaccount Shortname";
			this.Grid_Bankaccount_Shortname.Name = "Grid_Bankaccount_Shortname";
			this.Grid_Bankaccount_Shortname.Width = 90;
			this.Grid_colBankaccountCountry.HeaderText = "Bankaccount Country";
			this.Grid_colBankaccountCountry.Name = "Grid_colBankaccountCountry";
			this.Grid_colBankaccountCountry.Width = 90;
			this.Grid_colSortimgCode.HeaderText = "Sorting Code";
			this.Grid_colSortimgCode.Name = "Grid_colSortimgCode";
			this.Grid_colSortimgCode.Width = 90;
			this.Grid_colAccountNumber.HeaderText = "Account Number";
			this.Grid_colAccountNumber.Name = "Grid_colAccountNumber";
			this.Grid_colAccountNumber.Width = 90;
			this.Grid_colCurrency.HeaderText = "Currency";
			this.Grid_colCurrency.Name = "Grid_colCurrency";
			this.Grid_colCurrency.Width = 90;
			this.Grid_colBalance.HeaderText = "Balance";
			this.Grid_colBalance.Name = "Grid_colBalance";
			this.Grid_colBalance.Width = 90;
			this.Grid_colBalanceBefore.HeaderText = "Balance Before";
			this.Grid_colBalanceBefore.Name = "Grid_colBalanceBefore";
			this.Grid_colBalanceBefore.Width = 120;
			this.Grid_colTotalOf.HeaderText = "Total Of";
			this.Grid_colTotalOf.Name = "Grid_colTotalOf";
			this.Grid_colNewBalance.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colNewBalance.HeaderText = "New Balance";
			this.Grid_colNewBalance.MinimumWidth = 90;
			this.Grid_colNewBalance.Name = "Grid_colNewBalance";
			this.Grid_colMaxTotalOfPayments.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colMaxTotalOfPayments.HeaderText = "Max Total of Payments";
			this.Grid_colMaxTotalOfPayments.MinimumWidth = 90;
			this.Grid_colMaxTotalOfPayments.Name = "Grid_colMaxTotalOfPayments";
			this.Grid_colDeviation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colDeviation.HeaderText = "Deviation";
			this.Grid_colDeviation.MinimumWidth = 50;
			this.Grid_colDeviation.Name = "Grid_colDeviation";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.Panel_Aligner);
			base.Controls.Add(this.ActionList1);
			base.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Name = "TVStatisticBankAccountListFrame";
			base.Size = new System.Drawing.Size(1040, 255);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Deletion and creation are left entirely to the state, which decides what a row means in
		/// this list.
		/// </summary>
		private void DeleteActionExecute(object Sender, EventArgs e)
		{
			mState.Delete();
		}
		private void NewActionExecute(object Sender, EventArgs e)
		{
			mState.Create();
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// On an explicit dispose the container components, such as the action list and popup
			// menu, are released first, and base disposal still runs if that fails.
			if (A_0)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// A finalizer call skips DisposeComponents and leaves only base disposal.
				base.Dispose(false);
			}
		}
	}
}
