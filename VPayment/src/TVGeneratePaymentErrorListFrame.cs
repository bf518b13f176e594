/*
 * Shows the errors from payment generation in a virtual-mode grid whose cell values and
 * editability come from a state object supplied through SetState. InitializeComponent builds the
 * columns, the context menu, a translator and two detail buttons, and wires the grid's events to
 * the private callbacks at the end. Those callbacks forward to the state only once it is set,
 * while the settings callback always answers with a fixed key.
 */
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using VFrameworkComponents;
using VWE.Framework.Base;
using VWE.Framework.Base.Controls;

namespace VPayment
{
	/// <summary>
	/// Read-only list of errors raised while generating payments; row data and editability come
	/// from the attached state object.
	/// </summary>
	public class TVGeneratePaymentErrorListFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// Container that dbGridDefaultMenuStrip1 is created with, so Dispose releases the menu
		/// strip through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public VarCom10.TVPanel Panel_Aligner;
		public VWE.Framework.Base.Controls.DBGrid Grid;
		public VarCom10.TVTranslator Translator;
		public VarCom10.TVObjectDetails CustomerObjectDetails;
		/// <summary>
		/// Columns are shown in the order passed to Grid.Columns.AddRange, which differs from this
		/// declaration order; for example col_ControlaccountCode and Grid_column_7 come before
		/// Grid_column_6.
		/// </summary>
		private DataGridViewTextBoxColumn Grid_column_0;
		private DataGridViewTextBoxColumn Grid_colCorpAccountName;
		private DataGridViewTextBoxColumn Grid_colCorpAccountCode;
		private DataGridViewTextBoxColumn Grid_column_1;
		private DataGridViewTextBoxColumn Grid_column_2;
		private DataGridViewTextBoxColumn Grid_column_3;
		private DataGridViewTextBoxColumn Grid_column_4;
		private DataGridViewTextBoxColumn Grid_column_5;
		private DataGridViewTextBoxColumn Grid_column_7;
		private DataGridViewTextBoxColumn Grid_column_6;
		private DataGridViewTextBoxColumn Grid_column_ReferenceNumber;
		private DataGridViewTextBoxColumn Grid_column_SequenceNumber;
		private DataGridViewTextBoxColumn col_ControlaccountCode;
		private DataGridViewTextBoxColumn col_ControlaccountShortname;
		public TVObjectDetails SupplierObjectDetails;
		private DBGridDefaultMenuStrip dbGridDefaultMenuStrip1;

		public TVGeneratePaymentErrorListFrame()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				// Releases whatever InitializeComponent created before it threw, then rethrows so
				// the caller still sees the failure.
				base.Dispose( true );

				throw;
			}
		}
		/// <summary>
		/// Stays null until SetState is called; the grid callbacks check for null and do nothing
		/// until then.
		/// </summary>
		protected GeneratePaymentErrorListState mState;
		/// <summary>
		/// Only stores the reference and does not refresh the grid, so cells already shown keep
		/// their values until the grid asks for them again.
		/// </summary>
		public void SetState( GeneratePaymentErrorListState state )
		{
			this.mState = state;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TVGeneratePaymentErrorListFrame ) );
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VWE.Framework.Base.Controls.DBGrid();
			this.Grid_column_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_colCorpAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_colCorpAccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_ControlaccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_ControlaccountShortname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_ReferenceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_SequenceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Grid_column_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Translator = new VarCom10.TVTranslator();
			this.CustomerObjectDetails = new VarCom10.TVObjectDetails();
			this.SupplierObjectDetails = new VarCom10.TVObjectDetails();
			this.dbGridDefaultMenuStrip1 = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip( this.components );
			this.Panel_Aligner.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.Grid ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.Translator ) ).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.Panel_Aligner.Caption = null;
			this.Panel_Aligner.Controls.Add( this.Grid );
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point( 0, 0 );
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size( 820, 551 );
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AllowUserToAddRows = false;
			this.Grid.AllowUserToDeleteRows = false;
			this.Grid.AllowUserToOrderColumns = true;
			cellStyle1.BackColor = System.Drawing.SystemColors.Info;
			cellStyle1.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Grid.AlternatingRowsDefaultCellStyle = cellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.CanSaveSettings = false;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_colCorpAccountName,
            this.Grid_colCorpAccountCode,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5,
            this.col_ControlaccountCode,
            this.col_ControlaccountShortname,
            this.Grid_column_7,
            this.Grid_column_ReferenceNumber,
            this.Grid_column_SequenceNumber,
            this.Grid_column_6} );
			this.Grid.ContextMenuStrip = this.dbGridDefaultMenuStrip1;
			this.Grid.DetailHandled = false;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnterPressed = false;
			this.Grid.IsUsedByMA = false;
			this.Grid.Location = new System.Drawing.Point( 0, 0 );
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.Size = new System.Drawing.Size( 820, 551 );
			this.Grid.TabIndex = 0;
			this.Grid.VirtualMode = true;
			this.Grid.CellIsEditable += new System.Windows.Forms.DataGridViewCellCancelEventHandler( this.Grid_CellIsEditable );
			this.Grid.NeedSettingsInfo += new VWE.Framework.Base.Controls.DBGridSaveSettingsHandler( this.Grid_NeedSettingsInfo );
			this.Grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.Grid_CellValueNeeded );
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Supplier";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.ReadOnly = true;
			this.Grid_column_0.Width = 90;
			// 
			// Grid_colCorpAccountName
			// 
			this.Grid_colCorpAccountName.HeaderText = "Corporate Account Name";
			this.Grid_colCorpAccountName.Name = "Grid_colCorpAccountName";
			this.Grid_colCorpAccountName.ReadOnly = true;
			this.Grid_colCorpAccountName.Width = 90;
			// 
			// Grid_colCorpAccountCode
			// 
			this.Grid_colCorpAccountCode.HeaderText = "Corporate Account Code";
			this.Grid_colCorpAccountCode.Name = "Grid_colCorpAccountCode";
			this.Grid_colCorpAccountCode.ReadOnly = true;
			this.Grid_colCorpAccountCode.Width = 90;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Short Address";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.ReadOnly = true;
			this.Grid_column_1.Width = 90;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Name";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.ReadOnly = true;
			this.Grid_column_2.Width = 90;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "Postalcode";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.ReadOnly = true;
			this.Grid_column_3.Width = 90;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Town";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.ReadOnly = true;
			this.Grid_column_4.Width = 90;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Country";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.ReadOnly = true;
			this.Grid_column_5.Width = 90;
			// 
			// col_ControlaccountCode
			// 
			this.col_ControlaccountCode.HeaderText = "Control Account Code";
			this.col_ControlaccountCode.Name = "col_ControlaccountCode";
			this.col_ControlaccountCode.ReadOnly = true;
			this.col_ControlaccountCode.Width = 90;
			// 
			// col_ControlaccountShortname
			// 
			this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
			this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
			this.col_ControlaccountShortname.ReadOnly = true;
			this.col_ControlaccountShortname.Width = 90;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Currency";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.ReadOnly = true;
			this.Grid_column_7.Width = 90;
			// 
			// Grid_column_ReferenceNumber
			// 
			this.Grid_column_ReferenceNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_ReferenceNumber.HeaderText = "ReferenceNumber";
			this.Grid_column_ReferenceNumber.Name = "Grid_column_ReferenceNumber";
			this.Grid_column_ReferenceNumber.ReadOnly = true;
			// 
			// Grid_column_SequenceNumber
			// 
			this.Grid_column_SequenceNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_SequenceNumber.HeaderText = "SequenceNumber";
			this.Grid_column_SequenceNumber.Name = "Grid_column_SequenceNumber";
			this.Grid_column_SequenceNumber.ReadOnly = true;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_6.HeaderText = "Message";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.ReadOnly = true;
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "Translator.BackgroundImage" ) ) );
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point( 136, 16 );
			this.Translator.MaximumSize = new System.Drawing.Size( 26, 26 );
			this.Translator.MinimumSize = new System.Drawing.Size( 26, 26 );
			this.Translator.Module = "GeneratePayment";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size( 26, 26 );
			this.Translator.TabIndex = 1;
			// 
			// CustomerObjectDetails
			// 
			this.CustomerObjectDetails.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "CustomerObjectDetails.BackgroundImage" ) ) );
			this.CustomerObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CustomerObjectDetails.FormClassName = "TVCustomerInfoForm";
			this.CustomerObjectDetails.ListStateGridName = null;
			this.CustomerObjectDetails.Location = new System.Drawing.Point( 354, 129 );
			this.CustomerObjectDetails.MaximumSize = new System.Drawing.Size( 24, 24 );
			this.CustomerObjectDetails.MinimumSize = new System.Drawing.Size( 24, 24 );
			this.CustomerObjectDetails.ModuleType = VarCom10.EnumModuleType.None;
			this.CustomerObjectDetails.Name = "CustomerObjectDetails";
			this.CustomerObjectDetails.ObjectID = null;
			this.CustomerObjectDetails.OIDCompany = null;
			this.CustomerObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
			this.CustomerObjectDetails.Parameter = null;
			this.CustomerObjectDetails.Size = new System.Drawing.Size( 24, 24 );
			this.CustomerObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
			this.CustomerObjectDetails.SwitchToDetail = true;
			this.CustomerObjectDetails.TabIndex = 2;
			this.CustomerObjectDetails.UseExisting = true;
			// 
			// SupplierObjectDetails
			// 
			this.SupplierObjectDetails.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "SupplierObjectDetails.BackgroundImage" ) ) );
			this.SupplierObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SupplierObjectDetails.FormClassName = "TVSupplierInfoForm";
			this.SupplierObjectDetails.ListStateGridName = null;
			this.SupplierObjectDetails.Location = new System.Drawing.Point( 394, 97 );
			this.SupplierObjectDetails.MaximumSize = new System.Drawing.Size( 24, 24 );
			this.SupplierObjectDetails.MinimumSize = new System.Drawing.Size( 24, 24 );
			this.SupplierObjectDetails.ModuleType = VarCom10.EnumModuleType.None;
			this.SupplierObjectDetails.Name = "SupplierObjectDetails";
			this.SupplierObjectDetails.ObjectID = null;
			this.SupplierObjectDetails.OIDCompany = null;
			this.SupplierObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
			this.SupplierObjectDetails.Parameter = null;
			this.SupplierObjectDetails.Size = new System.Drawing.Size( 24, 24 );
			this.SupplierObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
			this.SupplierObjectDetails.SwitchToDetail = true;
			this.SupplierObjectDetails.TabIndex = 3;
			this.SupplierObjectDetails.UseExisting = true;
			// 
			// dbGridDefaultMenuStrip1
			// 
			this.dbGridDefaultMenuStrip1.Name = "contextMenuStrip1";
			this.dbGridDefaultMenuStrip1.Size = new System.Drawing.Size( 245, 142 );
			// 
			// TVGeneratePaymentErrorListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.Panel_Aligner );
			this.Controls.Add( this.Translator );
			this.Controls.Add( this.CustomerObjectDetails );
			this.Controls.Add( this.SupplierObjectDetails );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Name = "TVGeneratePaymentErrorListFrame";
			this.Size = new System.Drawing.Size( 820, 551 );
			this.Panel_Aligner.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.Grid ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.Translator ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion

 		#region grid callbacks
		private void Grid_CellIsEditable( object sender, DataGridViewCellCancelEventArgs e )
		{
			// Without a state the event arguments are left unchanged, so the grid's own default
			// decides whether the cell can be edited.
			if( mState != null )
			{
				mState.Grid_CellIsEditable( sender, e );
			}
		}

		/// <summary>
		/// The grid runs in virtual mode, so every visible cell is filled here on demand; with no
		/// state set, cells stay empty instead of failing.
		/// </summary>
		private void Grid_CellValueNeeded( object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e )
		{
			if( mState != null )
			{
				mState.Grid_CellValueNeeded( sender, e );
			}
		}

		private void Grid_NeedSettingsInfo( object sender, VWE.Framework.Base.Controls.DBGridSaveSettingsEventArgs e )
		{
			// Key under which the grid's layout settings are stored; renaming it separates this
			// grid from any settings already saved under the old key.
			e.SettingID = "GeneratePaymentErrorGrid";
		}
		#endregion
	}
}
