/*
 * A WinForms user control lists advance payments in a read-only, full-row-select grid whose
 * context menu offers New, Detail and Delete. Each menu item is bound to an action through
 * ActionList1, and each action's Execute handler forwards to the state object stored by SetState.
 * New and Delete call the state's parent to add or remove a payment, while Detail asks the state's
 * controller for the next page. SetState must therefore run before any action fires or GetState is
 * called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VPayment
{
	/// <summary>
	/// Summary description for AdvancePaymentListFrame.
	/// </summary>
	public class TVAdvancePaymentListFrame : ImageListUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public VarCom10.TVTranslator Translator;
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
		private AdvancePaymentListState mState;
		
		private System.ComponentModel.IContainer components = null;

		#region CONSTRUCTION
		public TVAdvancePaymentListFrame()
		{
			// The flag stays false if InitializeComponent throws, so the finally block releases
			// the partly built control before the exception propagates.
			bool success = false;
			try
			{
				InitializeComponent();
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}
		#endregion
		#region STATE
		public void SetState(AdvancePaymentListState state)
		{
			mState = state;
		}
		public VarCom10.VState GetState()
		{
			// With no state set, an InternalException is thrown rather than null being returned.
			if (mState == null)
				throw new BaseWrapper.InternalException("AdvancePaymentListFrame::GetState()");
			return mState;
		}
		#endregion
		#region DOTNET

		/// <summary>
		/// Release resources owned by the components container.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null) 
			{
				components.Dispose();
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
			System.Windows.Forms.DataGridViewCellStyle TVAdvancePaymentListFrame_Grid_AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVAdvancePaymentListFrame));
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.Translator = new VarCom10.TVTranslator();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = false;
			TVAdvancePaymentListFrame_Grid_AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
			TVAdvancePaymentListFrame_Grid_AlternatingRowsDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = TVAdvancePaymentListFrame_Grid_AlternatingRowsDefaultCellStyle;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5,
            this.Grid_column_6,
            this.Grid_column_7,
            this.Grid_column_8,
            this.Grid_column_9,
            this.Grid_column_10});
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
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
			this.Grid.Size = new System.Drawing.Size(820, 468);
			this.Grid.TabIndex = 1;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Account  Type";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.ReadOnly = true;
			this.Grid_column_0.Width = 89;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Account  Code";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.ReadOnly = true;
			this.Grid_column_1.Width = 90;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Account  Short Address";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.ReadOnly = true;
			this.Grid_column_2.Width = 91;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.ReadOnly = true;
			this.Grid_column_3.Width = 30;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Amount";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.ReadOnly = true;
			this.Grid_column_4.Width = 101;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Note";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.ReadOnly = true;
			this.Grid_column_5.Width = 90;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.HeaderText = "Type of  Payment";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.ReadOnly = true;
			this.Grid_column_6.Width = 91;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Bank  Address";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.ReadOnly = true;
			this.Grid_column_7.Width = 88;
			// 
			// Grid_column_8
			// 
			this.Grid_column_8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_8.HeaderText = "Bank  Account";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.ReadOnly = true;
			// 
			// Grid_column_9
			// 
			this.Grid_column_9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_9.HeaderText = "BIC";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.ReadOnly = true;
			// 
			// Grid_column_10
			// 
			this.Grid_column_10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_10.HeaderText = "IBAN";
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.ReadOnly = true;
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(118, 70);
			// 
			// New1
			// 
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(117, 22);
			this.New1.Text = "New";
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(117, 22);
			this.Detail1.Text = "Detail";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(117, 22);
			this.Delete1.Text = "Delete";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(144, 32);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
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
			// DetailAction
			// 
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "DetailAction";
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
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(48, 24);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "AdvancePayment";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 3;
			// 
			// TVAdvancePaymentListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVAdvancePaymentListFrame";
			this.Size = new System.Drawing.Size(820, 468);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Click
		private void DetailActionExecute(Object Sender, EventArgs e)
		{
             // The handlers read mState directly, so they rely on SetState having supplied a state
             // with these members.
             mState.mController.NextPage();
          
		}

		private void DeleteActionExecute(Object Sender, EventArgs e)
		{
            mState.mParent.RemoveAdvancePayment();
		}

		private void NewActionExecute(Object Sender, EventArgs e)
		{
            mState.mParent.AddAdvancePayment();
		}

		#endregion
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally block makes sure base disposal still runs if disposing the
				// components container throws.
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(disposing);
				}
			} else {
				// When disposing is false, the components container is left alone and only base
				// disposal runs.
				base.Dispose(disposing);
			}
		}
		#endregion
	}
}
