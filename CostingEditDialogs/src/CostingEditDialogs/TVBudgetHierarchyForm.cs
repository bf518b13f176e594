/*
 * Shows one costing hierarchy for a budget as a read-only grid; an MABudgetHierarchyGrid helper
 * fills the rows and expands or collapses them. The constructor builds and translates the
 * controls. The caller then calls ShowForm, which writes the header, binds a new helper to
 * HierarchyGrid, fills the rows for the budget, expands every node, moves to the requested row and
 * shows the form modally. Grid events are passed on to the helper while the dialog is open. The
 * result comes from the OK and Cancel buttons' DialogResult values.
 */
namespace CostingEditDialogs {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Data;
	using ForwardSoftware;
	using BaseWrapper;
	using BasicCostingWrapper;
	using VarCom10;
	using ForwardSoftware.Windows.Forms;
	using MAGrids;

	/// <summary>
	/// Dialog showing a budget hierarchy.
	/// </summary>
	public class TVBudgetHierarchyForm : VarCom10.TVForm {
		public VarCom10.TVPanel Panel1;
		public VWE.Framework.Base.Controls.DBGrid HierarchyGrid;
		public VarCom10.TVPanel Panel2;
		public VarCom10.TVPanel Panel3;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button Cancel_Button;
		public VarCom10.TVPanel Panel4;
		public VarCom10.TVPanel Panel5;
		public System.Windows.Forms.Button Button1;
		public VarCom10.TVPanel Panel6;
		public VarCom10.TVLabel SelectCodeLabel;
		public VarCom10.TVEdit SelectCostcenterCodeFromEdit;
		public VarCom10.TVTranslator Translator;
		public VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_0;
		public VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_1;
		public VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_2;
		public VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_3;
		public VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_4;
		public VWE.Framework.Base.Controls.DBGridViewNumericColumn column_5;
		private TVEdit HeaderEdit;

		/// <summary>
		/// Until ShowForm runs, this holds an unbound instance. Callers that read Functions before
		/// then get that instance, not the one tied to the grid.
		/// </summary>
		public MAGrids.MABudgetHierarchyGrid mGrpGridFunctions;
		VarCom10.SharedImageList1 sharedImageList11;
		/// <summary>
		/// Created from the shared image lists inside this.components. ShowForm hands it to the
		/// helper for drawing cell images.
		/// </summary>
		protected internal System.Windows.Forms.ImageList BaseImageListSmall;

		private System.ComponentModel.IContainer components;		
		
		public TVBudgetHierarchyForm() {
			bool initialized = false;
			try {				
				InitializeComponent();
				mGrpGridFunctions = new MABudgetHierarchyGrid();

				// In the designer, translation is skipped; DesignMode is not yet set inside a
				// constructor, so NetHelpers.Designing() is checked as well.
				if (DesignMode) {
					initialized = true;
					return;
				}

				if (NetHelpers.Designing()) {
					initialized = true;
					return;
				}

				GuiHelper.TranslateComponent(this);								
				initialized = true;

			}
			finally {
				// If InitializeComponent or translation throws, the half-built form is disposed
				// before the exception leaves the constructor.
				if (!initialized) {
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Releases the container that owns the shared image list and BaseImageListSmall. It is
		/// called only from Dispose.
		/// </summary>
		void DisposeComponents() {
			if (components != null)
				components.Dispose();
		}

		/// <summary>
		/// Panel4 docks at the top and holds the header, Panel2 docks at the bottom and holds the
		/// buttons, and Panel1 fills the rest with the grid. Controls are added with Panel4 and
		/// Panel2 last, so they take their edges before Panel1 fills the remaining space. The
		/// column order in AddRange fixes the index that CellFormatting checks.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVBudgetHierarchyForm));
			this.Panel1 = new VarCom10.TVPanel();
			this.HierarchyGrid = new VWE.Framework.Base.Controls.DBGrid();
			this.column_0 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
			this.column_1 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
			this.column_2 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
			this.column_3 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
			this.column_4 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
			this.column_5 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
			this.Panel2 = new VarCom10.TVPanel();
			this.Panel3 = new VarCom10.TVPanel();
			this.OkButton = new System.Windows.Forms.Button();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.Panel4 = new VarCom10.TVPanel();
			this.Panel5 = new VarCom10.TVPanel();
			this.Button1 = new System.Windows.Forms.Button();
			this.Panel6 = new VarCom10.TVPanel();
			this.HeaderEdit = new VarCom10.TVEdit();
			this.Translator = new VarCom10.TVTranslator();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HierarchyGrid)).BeginInit();
			this.Panel2.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.Panel4.SuspendLayout();
			this.Panel5.SuspendLayout();
			this.Panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.Panel1.Caption = null;
			this.Panel1.Controls.Add(this.HierarchyGrid);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 49);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(657, 483);
			this.Panel1.TabIndex = 1;
			this.Panel1.Text = null;
			// 
			// HierarchyGrid
			// 
			this.HierarchyGrid.AdditionalExcelInfo = null;
			this.HierarchyGrid.AllowUserToAddRows = false;
			this.HierarchyGrid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			this.HierarchyGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.HierarchyGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.HierarchyGrid.CanSaveSettings = false;
			this.HierarchyGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ((System.Windows.Forms.DataGridViewColumn)(this.column_0)),
            ((System.Windows.Forms.DataGridViewColumn)(this.column_1)),
            ((System.Windows.Forms.DataGridViewColumn)(this.column_2)),
            ((System.Windows.Forms.DataGridViewColumn)(this.column_3)),
            ((System.Windows.Forms.DataGridViewColumn)(this.column_4)),
            ((System.Windows.Forms.DataGridViewColumn)(this.column_5))});
			this.HierarchyGrid.DetailHandled = false;
			this.HierarchyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HierarchyGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.HierarchyGrid.EnterPressed = false;
			this.HierarchyGrid.IsUsedByMA = false;
			this.HierarchyGrid.Location = new System.Drawing.Point(0, 0);
			this.HierarchyGrid.Name = "HierarchyGrid";
			this.HierarchyGrid.ReadOnly = true;
			this.HierarchyGrid.RowTemplate.Height = 21;
			this.HierarchyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.HierarchyGrid.ShowCellErrors = false;
			this.HierarchyGrid.ShowCellToolTips = false;
			this.HierarchyGrid.Size = new System.Drawing.Size(657, 483);
			this.HierarchyGrid.TabIndex = 0;
			this.HierarchyGrid.DrawImageInCell += new VWE.Framework.Base.Controls.DrawImageInCellHandler(this.HierarchyGrid_DrawImageInCell);
			this.HierarchyGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HierarchyGrid_CellDoubleClick);
			this.HierarchyGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.HierarchyGrid_CellFormatting);
			// 
			// column_0
			// 
			this.column_0.HeaderText = "Code";
			this.column_0.Name = "column_0";
			this.column_0.ReadOnly = true;
			this.column_0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// column_1
			// 
			this.column_1.HeaderText = "Shortname";
			this.column_1.Name = "column_1";
			this.column_1.ReadOnly = true;
			this.column_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// column_2
			// 
			this.column_2.HeaderText = "Leader";
			this.column_2.Name = "column_2";
			this.column_2.ReadOnly = true;
			this.column_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// column_3
			// 
			this.column_3.HeaderText = "Note";
			this.column_3.Name = "column_3";
			this.column_3.ReadOnly = true;
			this.column_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// column_4
			// 
			this.column_4.HeaderText = "Amount";
			this.column_4.Name = "column_4";
			this.column_4.ReadOnly = true;
			this.column_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// column_5
			// 
			this.column_5.HeaderText = "State";
			this.column_5.Name = "column_5";
			this.column_5.ReadOnly = true;
			this.column_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Panel2
			// 
			this.Panel2.Caption = null;
			this.Panel2.Controls.Add(this.Panel3);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 532);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(657, 49);
			this.Panel2.TabIndex = 2;
			this.Panel2.Text = null;
			// 
			// Panel3
			// 
			this.Panel3.Caption = null;
			this.Panel3.Controls.Add(this.OkButton);
			this.Panel3.Controls.Add(this.Cancel_Button);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel3.Location = new System.Drawing.Point(490, 0);
			this.Panel3.Name = "Panel3";
			this.Panel3.ShouldTranslate = true;
			this.Panel3.Size = new System.Drawing.Size(167, 49);
			this.Panel3.TabIndex = 0;
			this.Panel3.Text = null;
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(0, 2);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Tag = "4160";
			this.OkButton.Text = "OK";
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_Button.Location = new System.Drawing.Point(85, 2);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
			this.Cancel_Button.TabIndex = 1;
			this.Cancel_Button.Tag = "4162";
			this.Cancel_Button.Text = "Cancel";			
			// 
			// Panel4
			// 
			this.Panel4.Caption = null;
			this.Panel4.Controls.Add(this.Panel5);
			this.Panel4.Controls.Add(this.Panel6);
			this.Panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel4.Location = new System.Drawing.Point(0, 0);
			this.Panel4.Name = "Panel4";
			this.Panel4.ShouldTranslate = true;
			this.Panel4.Size = new System.Drawing.Size(657, 49);
			this.Panel4.TabIndex = 0;
			this.Panel4.Text = null;
			// 
			// Panel5
			// 
			this.Panel5.Caption = null;
			this.Panel5.Controls.Add(this.Button1);
			this.Panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel5.Location = new System.Drawing.Point(563, 0);
			this.Panel5.Name = "Panel5";
			this.Panel5.ShouldTranslate = true;
			this.Panel5.Size = new System.Drawing.Size(94, 49);
			this.Panel5.TabIndex = 1;
			this.Panel5.Text = null;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(13, 12);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 25);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "Search";
			this.Button1.Visible = false;
			// 
			// Panel6
			// 
			this.Panel6.Caption = null;
			this.Panel6.Controls.Add(this.HeaderEdit);
			this.Panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel6.Location = new System.Drawing.Point(0, 0);
			this.Panel6.Name = "Panel6";
			this.Panel6.ShouldTranslate = true;
			this.Panel6.Size = new System.Drawing.Size(657, 49);
			this.Panel6.TabIndex = 0;
			this.Panel6.Text = null;
			// 
			// HeaderEdit
			// 
			this.HeaderEdit.Enabled = false;
			this.HeaderEdit.Location = new System.Drawing.Point(13, 13);
			this.HeaderEdit.Name = "HeaderEdit";
			this.HeaderEdit.ReadOnly = true;
			this.HeaderEdit.Required = false;
			this.HeaderEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.HeaderEdit.Size = new System.Drawing.Size(522, 21);
			this.HeaderEdit.TabIndex = 0;
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(356, 9);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "BudgetHierarchyDlg";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 3;
			// 
			// TVBudgetHierarchyForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.Cancel_Button;
			this.ClientSize = new System.Drawing.Size(657, 581);
			this.Controls.Add(this.Translator);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.Panel4);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "VSelectVariableForm";
			this.Location = new System.Drawing.Point(287, 290);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(575, 399);
			this.Name = "TVBudgetHierarchyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.Tag = "4150";
			this.Text = "Show Hierarchy";
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.HierarchyGrid)).EndInit();
			this.Panel2.ResumeLayout(false);
			this.Panel3.ResumeLayout(false);
			this.Panel4.ResumeLayout(false);
			this.Panel5.ResumeLayout(false);
			this.Panel6.ResumeLayout(false);
			this.Panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Gets functions.
		/// </summary>
		public MABudgetHierarchyGrid Functions {
			// Returns whatever instance the field holds at the time, so its value changes once
			// ShowForm has run.
			get {
				return this.mGrpGridFunctions;
			}
		}

		/// <summary>
		/// The header shows the hierarchy code plus CC, CU or CT by type; other types get no
		/// suffix.
		/// </summary>
		public DialogResult ShowForm(CompanyShort company, string oidBudget, CostingHierarchy hierarchy, string oidPos) {
			
			HeaderEdit.Text = hierarchy.Code;
			
			if (hierarchy.Type==HierarchyTypeEnum.CostCentre)
				HeaderEdit.Text += "  CC";
			else if (hierarchy.Type == HierarchyTypeEnum.CostUnit)
				HeaderEdit.Text += "  CU";
			else if (hierarchy.Type == HierarchyTypeEnum.CostType)
				HeaderEdit.Text += "  CT";

			// This replaces the parameterless instance made in the constructor; only this one is
			// bound to the grid, company and image list.
			mGrpGridFunctions = new MABudgetHierarchyGrid(HierarchyGrid,company, BaseImageListSmall);
			mGrpGridFunctions.Hierarchy = hierarchy.ObjectID;
			mGrpGridFunctions.ActivateTable();
			// The table is passed by ref so the grid binds to the table ActivateTable just built;
			// this must follow ActivateTable and precede ShowHierarchy, which fills it.
			HierarchyGrid.SetDataSource<System.Data.DataRow>(ref mGrpGridFunctions.mTable, mGrpGridFunctions.GetColumnNames().ToArray());
			mGrpGridFunctions.ShowHierarchy(oidBudget);
			mGrpGridFunctions.OpenAll();
						
			// Runs after OpenAll so the target row exists even when it sits under a collapsed
			// parent. An empty oidPos comes from the three-argument overload.
			mGrpGridFunctions.PosToOid(oidPos);

			GuiHelper.TranslateComponent(this);
			// The result is OK or Cancel from the buttons' DialogResult; Enter maps to OK and
			// Escape to Cancel through AcceptButton and CancelButton.
			return this.ShowDialog();
		}

		/// <summary>
		/// Passes an empty oidPos, so no particular row is requested.
		/// </summary>
		public DialogResult ShowForm(CompanyShort company, string oidBudget, CostingHierarchy hierarchy) {
			return ShowForm(company, oidBudget, hierarchy,"");
		}
		
		/// <summary>
		/// The handlers check for null because grid events can fire before ShowForm has run.
		/// </summary>
		private void HierarchyGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			// A double-click on any cell expands or collapses the current entry. The grid is
			// read-only, so a double-click never starts an edit.
			if(mGrpGridFunctions!= null) mGrpGridFunctions.ToggleCurrentListEntry();
		}

		/// <summary>
		/// Image drawing is left entirely to the helper, which holds the image list.
		/// </summary>
		private void HierarchyGrid_DrawImageInCell(object sender, VWE.Framework.Base.Controls.DrawImageInCellEventArgs e) {
			if(mGrpGridFunctions!=null) mGrpGridFunctions.Grid_DrawImageInCell(sender, e);							
		}

		private void HierarchyGrid_CellFormatting (object sender, DataGridViewCellFormattingEventArgs e) {
			// Index 4 is the Amount column: right-aligned with two decimals.
			if(e.ColumnIndex == 4)
			{
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				e.CellStyle.Format = "N2";
			}
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// Components are released first; base disposal runs even if that throws.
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
                // On the finalizer path the container is not touched; only the base form is
                // released.
                base.Dispose(disposing);
            }
		}
	}
}
