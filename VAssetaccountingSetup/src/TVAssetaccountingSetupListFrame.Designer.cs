#pragma warning disable 1591

namespace VAssetaccountingSetup
{
	using Col = global::System.Collections.Specialized.StringCollection;
	using Com = global::System.ComponentModel;
	using Drw = global::System.Drawing;
	using Win = global::System.Windows.Forms;
	using Xml = global::System.Xml.Serialization;

	public class TVAssetaccountingSetupListFrame : global::VarCom10.ImageListUserControl
	{
		protected internal global::System.Windows.Forms.ImageList BaseImageListSmall;
		private Com::IContainer 
			components;
		private global::VarCom10.SharedImageList1 
			sharedImageList11;
		protected  global::VAssetaccountingSetup.AssetaccountingSetupListState 
			mState;
			
		public TVAssetaccountingSetupListFrame()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if ( !initialized )
				{
					base.Dispose(true);
				}
			}
		}

		public  void  SetState ( global::VAssetaccountingSetup.AssetaccountingSetupListState
			state ) 
		{
			this.mState = state;
		}
		
		private  void  DisposeComponents ()
		{
			if ( this.components != null )
			{
				global::System.IDisposable disposable;

				if ( ( disposable = this.components ) != null )
				{
					disposable.Dispose();
				}
			}
		}
		
		private  void  InitializeComponent ()
		{
			global::System.ComponentModel.
				ComponentResourceManager resources = null;
			global::System.Windows.Forms.DataGridViewColumn[] 
				columns = null;
			global::System.Windows.Forms.ToolStripItem[] 
				menuItems = null;
			{
				this.components = new global::System.ComponentModel.Container();
				resources = new global::System.ComponentModel.
					ComponentResourceManager(typeof(global::VAssetaccountingSetup.
					TVAssetaccountingSetupListFrame));
				this.Panel_Aligner = new global::VarCom10.TVPanel();
				this.Grid = new global::VarCom10.VStateGrid();
				this.Grid_column_1 = new global::VarCom10.VDataGridEditColumn();
				this.Grid_column_2 = new global::VarCom10.VDataGridEditColumn();
				this.TablePopupMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
				this.New1 = new global::System.Windows.Forms.ToolStripMenuItem();
				this.Detail1 = new global::System.Windows.Forms.ToolStripMenuItem();
				this.Delete1 = new global::System.Windows.Forms.ToolStripMenuItem();
				this.ActionList1 = new global::VarCom10.TTntActionList(this.components);
				this.NewAction = new global::Burkovsky.Controls.TTntAction();
				this.DetailAction = new global::Burkovsky.Controls.TTntAction();
				this.DeleteAction = new global::Burkovsky.Controls.TTntAction();
				this.ListTranslator = new global::VarCom10.TVTranslator();
				this.sharedImageList11 = new global::VarCom10.SharedImageList1(this.components);
				this.BaseImageListSmall = 
					((global::ForwardSoftware.Windows.Forms.SharedImageLists)sharedImageList11).NewImageList(this.components, ((global::VarCom10.SharedImageList1)(object)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
				this.Panel_Aligner.SuspendLayout();
				((global::System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
				this.TablePopupMenu.SuspendLayout();
				((global::System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
				((global::System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
				this.SuspendLayout();
				this.ActionList1.SetAction(this.Panel_Aligner, null);
				this.Panel_Aligner.Controls.Add(this.Grid);
				this.Panel_Aligner.Dock = 
					global::System.Windows.Forms.DockStyle.Fill;
				this.Panel_Aligner.Location = new global::System.Drawing.Point
					(0, 0);
				this.Panel_Aligner.Name = "Panel_Aligner";
				this.Panel_Aligner.ShouldTranslate = true;
				this.Panel_Aligner.Size = new global::System.Drawing.Size(790, 
					557);
				this.Panel_Aligner.TabIndex = 0;
				this.Panel_Aligner.Text = (string)null;
				this.Grid.AdditionalExcelInfo = (string)null;
				this.Grid.AdvanceOnEnter = true;
				global::System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new global::System.Windows.Forms.
					DataGridViewCellStyle();
				alternatingRowsStyle.BackColor = global::System.Drawing.SystemColors.Info;
				alternatingRowsStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.
					FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.Grid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
				this.Grid.BackgroundColor = global::System.Drawing.
					SystemColors.Control;
				this.Grid.ColumnHidden = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject(
					"Grid.ColumnHidden")));
				this.Grid.ColumnHide = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject(
					"Grid.ColumnHide")));
				columns = new global::System.Windows.Forms.
					DataGridViewColumn[]{this.Grid_column_1, 
					this.Grid_column_2};
				this.Grid.Columns.AddRange(columns);
				this.Grid.ContextMenuStrip = 
					this.TablePopupMenu;
				this.Grid.Dock = global::System.Windows.Forms.DockStyle.Fill;
				this.Grid.EditMode = global::System.Windows.Forms.
					DataGridViewEditMode.EditOnEnter;
				this.Grid.EditorMode = false;
				this.Grid.FixedCols = 0;
				this.Grid.GridImages = null;
				this.Grid.Location = new global::System.Drawing.Point(0, 0);
				this.Grid.Name = "Grid";
				this.Grid.ReadOnly = true;
				this.Grid.RowsCount = 1;
				this.Grid.RowTemplate.DefaultCellStyle.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.
					FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.Grid.RowTemplate.Height = 21;
				this.Grid.SelectionMode = global::System.Windows.Forms.
					DataGridViewSelectionMode.FullRowSelect;
				this.Grid.ShowMaxMinDate = false;
				this.Grid.ShowZero = false;
				this.Grid.Size = new global::System.Drawing.Size(790, 557);
				this.Grid.TabIndex = 0;
				this.Grid.VFixedColumns = 0;
				this.Grid.VRowSelection = true;
				this.Grid_column_1.HeaderText = "Nominal Ledger";
				this.Grid_column_1.Name = "Grid_column_1";
				this.Grid_column_1.ReadOnly = true;
				this.Grid_column_1.Width = 350;
				this.Grid_column_2.AutoSizeMode = global::System.Windows.Forms.
					DataGridViewAutoSizeColumnMode.Fill;
				this.Grid_column_2.HeaderText = "Base Currency";
				this.Grid_column_2.MinimumWidth = 50;
				this.Grid_column_2.Name = "Grid_column_2";
				this.Grid_column_2.ReadOnly = true;
				menuItems = new global::System.Windows.Forms.ToolStripItem[]{this.New1, 
					this.Detail1, this.Delete1};
				this.TablePopupMenu.Items.AddRange(menuItems);
				this.TablePopupMenu.Name = "TablePopupMenu";
				this.TablePopupMenu.Size = new global::System.Drawing.Size(153, 
					92);
				this.ActionList1.SetAction(this.New1, this.NewAction);
				this.New1.Image = ((global::System.Drawing.Image)(resources.GetObject("New1.Image")));
				this.New1.ImageTransparentColor = global::System.Drawing.
					Color.White;
				this.New1.Name = "New1";
				this.New1.Size = new global::System.Drawing.Size(152, 22);
				this.New1.Text = "New";
				this.ActionList1.SetAction(this.Detail1, this.DetailAction);
				this.Detail1.Image = ((global::System.Drawing.Image)(resources.GetObject("Detail1.Image")));
				this.Detail1.ImageTransparentColor = global::System.Drawing.
					Color.White;
				this.Detail1.Name = "Detail1";
				this.Detail1.Size = new global::System.Drawing.Size(152, 22);
				this.Detail1.Text = "Detail";
				this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
				this.Delete1.Image = ((global::System.Drawing.Image)(resources.GetObject("Delete1.Image")));
				this.Delete1.ImageTransparentColor = global::System.Drawing.
					Color.White;
				this.Delete1.Name = "Delete1";
				this.Delete1.Size = new global::System.Drawing.Size(152, 22);
				this.Delete1.Text = "Delete";
				this.ActionList1.ActionImages = this.BaseImageListSmall;
				this.ActionList1.Actions.Add(this.DeleteAction);
				this.ActionList1.Actions.Add(this.DetailAction);
				this.ActionList1.Actions.Add(this.NewAction);
				this.ActionList1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject
					("ActionList1.BackgroundImage")));
				this.ActionList1.BackgroundImageLayout = global::System.Windows.Forms.
					ImageLayout.Center;
				this.ActionList1.Location = new global::System.Drawing.Point
					(248, 48);
				this.ActionList1.MaximumSize = new global::System.Drawing.Size
					(26, 26);
				this.ActionList1.MinimumSize = new global::System.Drawing.Size(26, 
					26);
				this.ActionList1.Name = "ActionList1";
				this.ActionList1.Size = new global::System.Drawing.Size(26, 26);
				this.ActionList1.TabIndex = 1;
				this.ActionList1.Visible = false;
				this.NewAction.Category = "";
				this.NewAction.Checked = false;
				this.NewAction.ID = "NewAction";
				this.NewAction.ImageIndex = 166;
				this.NewAction.ShortcutKeys = global::System.Windows.Forms.Keys.
					None;
				this.NewAction.Text = "New";
				this.NewAction.ToolTipText = "";
				this.NewAction.Execute += new global::System.EventHandler
					(this.NewActionExecute);
				this.DetailAction.Category = "";
				this.DetailAction.Checked = false;
				this.DetailAction.ID = "DetailAction";
				this.DetailAction.ImageIndex = 32;
				this.DetailAction.ShortcutKeys = global::System.Windows.Forms.
					Keys.None;
				this.DetailAction.Text = "Detail";
				this.DetailAction.ToolTipText = "";
				this.DetailAction.Execute += new global::System.EventHandler
					(this.DetailActionExecute);
				this.DeleteAction.Category = "";
				this.DeleteAction.Checked = false;
				this.DeleteAction.ID = "DeleteAction";
				this.DeleteAction.ImageIndex = 10;
				this.DeleteAction.ShortcutKeys = global::System.Windows.Forms.
					Keys.None;
				this.DeleteAction.Text = "Delete";
				this.DeleteAction.ToolTipText = "";
				this.DeleteAction.Execute += new global::System.EventHandler
					(this.DeleteActionExecute);
				this.ListTranslator.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject
					("ListTranslator.BackgroundImage")));
				this.ListTranslator.BackgroundImageLayout = global::System.Windows.Forms.
					ImageLayout.Center;
				this.ListTranslator.BorderStyle = global::System.Windows.Forms.
					BorderStyle.FixedSingle;
				this.ListTranslator.DifferentParent = (string)null;
				this.ListTranslator.Location = new global::System.Drawing.Point
					(136, 16);
				this.ListTranslator.MaximumSize = new global::System.Drawing.Size
					(26, 26);
				this.ListTranslator.MinimumSize = new global::System.Drawing.Size
					(26, 26);
				this.ListTranslator.Module = "AssetaccountingSetup";
				this.ListTranslator.Name = "ListTranslator";
				this.ListTranslator.ParentControl = this;
				this.ListTranslator.Size = new global::System.Drawing.Size(26, 
					26);
				this.ListTranslator.TabIndex = 2;
				this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 
					13F);
				this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.
					Font;
				this.Controls.Add(this.Panel_Aligner);
				this.Controls.Add(this.ActionList1);
				this.Controls.Add(this.ListTranslator);
				this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, 
					global::System.Drawing.FontStyle.Regular, global::System.Drawing.
					GraphicsUnit.Point, ((byte)(0)));
				this.Name = "TVAssetaccountingSetupListFrame";
				this.Size = new global::System.Drawing.Size(790, 557);
				this.Panel_Aligner.ResumeLayout(false);
				((global::System.ComponentModel.ISupportInitialize)(this.Grid)).
					EndInit();
				this.TablePopupMenu.ResumeLayout(false);
				((global::System.ComponentModel.ISupportInitialize)(this.ActionList1)).
					EndInit();
				((global::System.ComponentModel.ISupportInitialize)(this.ListTranslator)).
					EndInit();
				this.ResumeLayout(false);
			}
		}
		
		private  void  DetailActionExecute ( global::System.Object 
			Sender , global::System.EventArgs e ) 
		{
			if ( this.mState != null )
			{
				this.mState.GetController().NextPage();
			}
		}
		
		private  void  DeleteActionExecute ( global::System.Object 
			Sender , global::System.EventArgs e ) 
		{
			if ( this.mState != null )
			{
				this.mState.GetController().Delete();
			}
		}
		
		private  void  NewActionExecute ( global::System.Object 
			Sender , global::System.EventArgs e ) 
		{
			if ( this.mState != null )
			{
				this.mState.GetController().Create();
			}
		}
		
		public Win::ContextMenuStrip TablePopupMenu;
		public global::Burkovsky.Controls.TTntAction NewAction;
		public Win::ToolStripMenuItem 
			New1;
		public global::Burkovsky.Controls.TTntAction DetailAction;
		public Win::ToolStripMenuItem 
			Detail1;
		public global::Burkovsky.Controls.TTntAction DeleteAction;
		public Win::ToolStripMenuItem 
			Delete1;
		public global::VarCom10.TVTranslator ListTranslator;
		
		public  global::VarCom10.VStateGrid
			Grid;
		private  global::VarCom10.VDataGridEditColumn 
			Grid_column_1;
		private  global::VarCom10.VDataGridEditColumn 
			Grid_column_2;
		public  global::VarCom10.TTntActionList 
			ActionList1;
		public  global::VarCom10.TVPanel 
			Panel_Aligner;

		protected override  void  Dispose (  bool disposing ) 
		{
			if ( disposing )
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
				base.Dispose(false);
			}
		}
	}
}
