/*
 * A WinForms user control that lays out a detail editor for a data export. It has a top panel
 * holding a name field and a disabled created-by field, followed by General, Address and Notes
 * tabs. InitializeComponent builds every control and wires its events to four private handlers.
 * Each handler does nothing until SetState attaches a DataExportNLDetailState, and then only calls
 * into that state, so the frame itself holds no export data. The controls are public fields, so
 * code outside the frame can read and fill them directly.
 */
using System;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using VarCom10;


namespace VDataExportNL
{
	/// <summary>
	/// All user input is forwarded to the attached DataExportNLDetailState: any edit, click or
	/// committed selection enables saving.
	/// </summary>
	public class TVDataExportNLDetailFrame : ImageListUserControl
	{
		private TVPanel VTopPanel;
		private TVPageControl PageControl;
		private TabPage GeneralTabSheet;
		private TabPage AddressTabSheet;
		private TabPage NoteTabSheet;
		public TVTranslator DetailTranslator;
		private TVLabel NameLabel;
		public TVEdit NameEdit;
		private TVLabel CreatedByLabel;
		public TVEdit CreatedByEdit;
		public TVMemo NoteMemo;
		private TVLabel adrPostcodeLabel;
		public TVEditPanel adrPostcodeField;
		private TVLabel adrCountryLabel;
		private TVLabel adrTownLabel;
		public TVEditPanel adrTownField;
		private TVLabel adrRegionLabel;
		public TVEdit adrRegionField;
		private TVLabel adrApartmentLabel;
		public TVEdit adrApartmentField;
		private TVLabel adrStreetNumberLabel;
		public TVEdit adrStreetNumberField;
		private TVLabel adrStreetLabel;
		private TVLabel adrNameLabel;
		public TVEdit adrStreetField;
		public TVEdit adrNameField;
		private TVLabel genTransactionsLabel;
		public TVCheckBox genTransactionsCheckbox;
		private TVLabel genFinancialYearLabel;
		private TVLabel genFromPeriodLabel;
		private TVLabel genToPeriodLabel;
		public TVComboBox genFromPeriodComboBox;
		public TVComboBox genToPeriodComboBox;
		private TVLabel genExportLabel;
		private TVLabel genCustomersLabel;
		public TVCheckBox genCustomersCheckbox;
		private TVLabel genSuppliersLabel;
		public TVCheckBox genSuppliersCheckbox;
		private TVLabel genVATCodesLabel;
		public TVCheckBox genVATCodesCheckbox;
		private TVLabel genGeneralLedgerLabel;
		public TVCheckBox genGeneralLedgerCheckbox;
		private TVLabel genPeriodsLabel;
		public TVCheckBox genPeriodsCheckbox;
		private TVLabel genOpeningBalancesLabel;
		public TVCheckBox genOpeningBalancesCheckbox;
		private TVLabel genPathLabel;
		public TVEditPanel genPathEditPanel;
		/// <summary>
		/// Wired to two handlers: OnBoChange goes to the state's financial-year handler, and
		/// OnEditChange enables saving through ChangeBox.
		/// </summary>
		public VNomledgerDialogs.FinancialYearField genFinancialYearEdit;
		
		/// <summary>
		/// Stays null until SetState is called, and every handler below checks it, so an unattached
		/// frame is inert.
		/// </summary>
		private DataExportNLDetailState mState;
		public TVComboBox adrCountryComboBox;
		
		private System.ComponentModel.Container components = null;
		
		public TVDataExportNLDetailFrame() : base()
		{
			
			// This call is required by the Windows.Forms Form Designer.
			try
			{
				InitializeComponent();
			}
			catch
			{
				// If InitializeComponent throws, the half-built control is disposed before the
				// exception is rethrown, so the child controls created so far are not left
				// undisposed.
				base.Dispose( true );
				throw;
			}
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on explicit disposal, never from the
			// finalizer path.
			if ( disposing )
			{
				try
				{
					if( components != null )
					{
						components.Dispose();
					}
				}
				finally
				{
					// The finally block makes sure the base control is disposed even if disposing
					// the components throws.
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
		
		/// <summary>
		/// Layout is suspended on each container before its children are configured and resumed at
		/// the end, so the control does not lay out again after every property set. Most address
		/// fields are disabled, and several are also read-only.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(TVDataExportNLDetailFrame));
			this.VTopPanel=new VarCom10.TVPanel();
			this.CreatedByLabel=new VarCom10.TVLabel();
			this.CreatedByEdit=new VarCom10.TVEdit();
			this.NameEdit=new VarCom10.TVEdit();
			this.NameLabel=new VarCom10.TVLabel();
			this.DetailTranslator=new VarCom10.TVTranslator();
			this.PageControl=new VarCom10.TVPageControl();
			this.AddressTabSheet=new System.Windows.Forms.TabPage();
			this.adrPostcodeLabel=new VarCom10.TVLabel();
			this.adrPostcodeField=new VarCom10.TVEditPanel();
			this.adrCountryLabel=new VarCom10.TVLabel();
			this.adrCountryComboBox=new VarCom10.TVComboBox();
			this.adrTownLabel=new VarCom10.TVLabel();
			this.adrTownField=new VarCom10.TVEditPanel();
			this.adrRegionLabel=new VarCom10.TVLabel();
			this.adrRegionField=new VarCom10.TVEdit();
			this.adrApartmentLabel=new VarCom10.TVLabel();
			this.adrApartmentField=new VarCom10.TVEdit();
			this.adrStreetNumberLabel=new VarCom10.TVLabel();
			this.adrStreetNumberField=new VarCom10.TVEdit();
			this.adrStreetLabel=new VarCom10.TVLabel();
			this.adrNameLabel=new VarCom10.TVLabel();
			this.adrStreetField=new VarCom10.TVEdit();
			this.adrNameField=new VarCom10.TVEdit();
			this.GeneralTabSheet=new System.Windows.Forms.TabPage();
			this.genFinancialYearEdit=new VNomledgerDialogs.FinancialYearField();
			this.genTransactionsLabel=new VarCom10.TVLabel();
			this.genTransactionsCheckbox=new VarCom10.TVCheckBox();
			this.genFinancialYearLabel=new VarCom10.TVLabel();
			this.genFromPeriodLabel=new VarCom10.TVLabel();
			this.genToPeriodLabel=new VarCom10.TVLabel();
			this.genFromPeriodComboBox=new VarCom10.TVComboBox();
			this.genToPeriodComboBox=new VarCom10.TVComboBox();
			this.genExportLabel=new VarCom10.TVLabel();
			this.genCustomersLabel=new VarCom10.TVLabel();
			this.genCustomersCheckbox=new VarCom10.TVCheckBox();
			this.genSuppliersLabel=new VarCom10.TVLabel();
			this.genSuppliersCheckbox=new VarCom10.TVCheckBox();
			this.genVATCodesLabel=new VarCom10.TVLabel();
			this.genVATCodesCheckbox=new VarCom10.TVCheckBox();
			this.genGeneralLedgerLabel=new VarCom10.TVLabel();
			this.genGeneralLedgerCheckbox=new VarCom10.TVCheckBox();
			this.genPeriodsLabel=new VarCom10.TVLabel();
			this.genPeriodsCheckbox=new VarCom10.TVCheckBox();
			this.genOpeningBalancesLabel=new VarCom10.TVLabel();
			this.genOpeningBalancesCheckbox=new VarCom10.TVCheckBox();
			this.genPathLabel=new VarCom10.TVLabel();
			this.genPathEditPanel=new VarCom10.TVEditPanel();
			this.NoteTabSheet=new System.Windows.Forms.TabPage();
			this.NoteMemo=new VarCom10.TVMemo();
			VTopPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(DetailTranslator)).BeginInit();
			PageControl.SuspendLayout();
			AddressTabSheet.SuspendLayout();
			GeneralTabSheet.SuspendLayout();
			NoteTabSheet.SuspendLayout();
			this.SuspendLayout();
			this.VTopPanel.Caption=null;
			this.VTopPanel.Controls.Add(CreatedByLabel);
			this.VTopPanel.Controls.Add(CreatedByEdit);
			this.VTopPanel.Controls.Add(NameEdit);
			this.VTopPanel.Controls.Add(NameLabel);
			this.VTopPanel.Controls.Add(DetailTranslator);
			this.VTopPanel.Dock=System.Windows.Forms.DockStyle.Top;
			this.VTopPanel.Location=new System.Drawing.Point(0,0);
			this.VTopPanel.Name="VTopPanel";
			this.VTopPanel.ShouldTranslate=true;
			this.VTopPanel.Size=new System.Drawing.Size(698,63);
			this.VTopPanel.TabIndex=0;
			this.VTopPanel.Text=null;
			CreatedByLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			CreatedByLabel.AutoTruncate=false;
			CreatedByLabel.BackColor=System.Drawing.Color.Transparent;
			CreatedByLabel.CheckBox=null;
			CreatedByLabel.FocusControl=null;
			CreatedByLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			CreatedByLabel.Location=new System.Drawing.Point(332,20);
			CreatedByLabel.Margin=new System.Windows.Forms.Padding(0);
			CreatedByLabel.Name="CreatedByLabel";
			CreatedByLabel.Size=new System.Drawing.Size(61,13);
			CreatedByLabel.TabIndex=1;
			CreatedByLabel.Text="Created by";
			CreatedByLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			CreatedByEdit.Enabled=false;
			CreatedByEdit.Location=new System.Drawing.Point(400,16);
			CreatedByEdit.MaxLength=100;
			CreatedByEdit.Name="CreatedByEdit";
			CreatedByEdit.Required=false;
			CreatedByEdit.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			CreatedByEdit.Size=new System.Drawing.Size(121,21);
			CreatedByEdit.TabIndex=1;
			NameEdit.Location=new System.Drawing.Point(154,16);
			NameEdit.Name="NameEdit";
			NameEdit.Required=true;
			NameEdit.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			NameEdit.Size=new System.Drawing.Size(121,21);
			NameEdit.TabIndex=0;
			NameEdit.TextChanged+=new System.EventHandler(this.ChangeEditField);
			NameLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			NameLabel.AutoTruncate=true;
			NameLabel.BackColor=System.Drawing.Color.Transparent;
			NameLabel.CheckBox=null;
			NameLabel.FocusControl=null;
			NameLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			NameLabel.Location=new System.Drawing.Point(114,20);
			NameLabel.Margin=new System.Windows.Forms.Padding(0);
			NameLabel.Name="NameLabel";
			NameLabel.Size=new System.Drawing.Size(34,13);
			NameLabel.TabIndex=0;
			NameLabel.Text="Name";
			NameLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			DetailTranslator.BackgroundImage=((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
			DetailTranslator.BackgroundImageLayout=System.Windows.Forms.ImageLayout.Center;
			DetailTranslator.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			DetailTranslator.DifferentParent=null;
			DetailTranslator.Location=new System.Drawing.Point(8,8);
			DetailTranslator.MaximumSize=new System.Drawing.Size(26,26);
			DetailTranslator.MinimumSize=new System.Drawing.Size(26,26);
			DetailTranslator.Module="DataExportNL";
			DetailTranslator.Name="DetailTranslator";
			DetailTranslator.ParentControl=this;
			DetailTranslator.Size=new System.Drawing.Size(26,26);
			DetailTranslator.TabIndex=19;
			PageControl.ActivePage=GeneralTabSheet;
			PageControl.ActivePageIndex=0;
			PageControl.Controls.Add(GeneralTabSheet);
			PageControl.Controls.Add(AddressTabSheet);
			PageControl.Controls.Add(NoteTabSheet);
			PageControl.Dock=System.Windows.Forms.DockStyle.Fill;
			PageControl.ItemSize=new System.Drawing.Size(49,18);
			PageControl.Location=new System.Drawing.Point(0,63);
			PageControl.Name="PageControl";
			PageControl.SelectedIndex=0;
			PageControl.Size=new System.Drawing.Size(698,410);
			PageControl.TabIndex=0;
			AddressTabSheet.Controls.Add(adrPostcodeLabel);
			AddressTabSheet.Controls.Add(adrPostcodeField);
			AddressTabSheet.Controls.Add(adrCountryLabel);
			AddressTabSheet.Controls.Add(adrCountryComboBox);
			AddressTabSheet.Controls.Add(adrTownLabel);
			AddressTabSheet.Controls.Add(adrTownField);
			AddressTabSheet.Controls.Add(adrRegionLabel);
			AddressTabSheet.Controls.Add(adrRegionField);
			AddressTabSheet.Controls.Add(adrApartmentLabel);
			AddressTabSheet.Controls.Add(adrApartmentField);
			AddressTabSheet.Controls.Add(adrStreetNumberLabel);
			AddressTabSheet.Controls.Add(adrStreetNumberField);
			AddressTabSheet.Controls.Add(adrStreetLabel);
			AddressTabSheet.Controls.Add(adrNameLabel);
			AddressTabSheet.Controls.Add(adrStreetField);
			AddressTabSheet.Controls.Add(adrNameField);
			AddressTabSheet.Location=new System.Drawing.Point(4,22);
			AddressTabSheet.Name="AddressTabSheet";
			AddressTabSheet.Padding=new System.Windows.Forms.Padding(3);
			AddressTabSheet.Size=new System.Drawing.Size(690,384);
			AddressTabSheet.TabIndex=1;
			AddressTabSheet.Text="Address";
			adrPostcodeLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrPostcodeLabel.AutoTruncate=false;
			adrPostcodeLabel.BackColor=System.Drawing.Color.Transparent;
			adrPostcodeLabel.CheckBox=null;
			adrPostcodeLabel.FocusControl=null;
			adrPostcodeLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrPostcodeLabel.Location=new System.Drawing.Point(39,233);
			adrPostcodeLabel.Margin=new System.Windows.Forms.Padding(0);
			adrPostcodeLabel.Name="adrPostcodeLabel";
			adrPostcodeLabel.Size=new System.Drawing.Size(51,13);
			adrPostcodeLabel.TabIndex=39;
			adrPostcodeLabel.Text="Postcode";
			adrPostcodeLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrPostcodeField.Bitmap=null;
			adrPostcodeField.Enabled=false;
			adrPostcodeField.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrPostcodeField.Location=new System.Drawing.Point(102,233);
			adrPostcodeField.MaxLength=32767;
			adrPostcodeField.Name="adrPostcodeField";
			adrPostcodeField.Required=false;
			adrPostcodeField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrPostcodeField.Size=new System.Drawing.Size(150,20);
			adrPostcodeField.TabIndex=38;
			adrCountryLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrCountryLabel.AutoTruncate=false;
			adrCountryLabel.BackColor=System.Drawing.Color.Transparent;
			adrCountryLabel.CheckBox=null;
			adrCountryLabel.FocusControl=null;
			adrCountryLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrCountryLabel.Location=new System.Drawing.Point(44,206);
			adrCountryLabel.Margin=new System.Windows.Forms.Padding(0);
			adrCountryLabel.Name="adrCountryLabel";
			adrCountryLabel.Size=new System.Drawing.Size(46,13);
			adrCountryLabel.TabIndex=37;
			adrCountryLabel.Text="Country";
			adrCountryLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrCountryComboBox.AdditionalColor=System.Drawing.SystemColors.Info;
			adrCountryComboBox.AutoCompleteMode=System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			adrCountryComboBox.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.ListItems;
			adrCountryComboBox.Delimiter='\0';
			adrCountryComboBox.DropDownColumns=1;
			adrCountryComboBox.Enabled=false;
			adrCountryComboBox.FormattingEnabled=true;
			adrCountryComboBox.ItemIndex=-1;
			adrCountryComboBox.LicenseCode=null;
			adrCountryComboBox.Location=new System.Drawing.Point(102,206);
			adrCountryComboBox.Name="adrCountryComboBox";
			adrCountryComboBox.OldIndex=0;
			adrCountryComboBox.Required=false;
			adrCountryComboBox.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrCountryComboBox.Size=new System.Drawing.Size(150,21);
			adrCountryComboBox.TabIndex=36;
			adrCountryComboBox.VItems=null;
			adrTownLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrTownLabel.AutoTruncate=false;
			adrTownLabel.BackColor=System.Drawing.Color.Transparent;
			adrTownLabel.CheckBox=null;
			adrTownLabel.FocusControl=null;
			adrTownLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrTownLabel.Location=new System.Drawing.Point(418,241);
			adrTownLabel.Margin=new System.Windows.Forms.Padding(0);
			adrTownLabel.Name="adrTownLabel";
			adrTownLabel.Size=new System.Drawing.Size(33,13);
			adrTownLabel.TabIndex=33;
			adrTownLabel.Text="Town";
			adrTownLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrTownField.Bitmap=null;
			adrTownField.Enabled=false;
			adrTownField.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrTownField.Location=new System.Drawing.Point(470,234);
			adrTownField.MaxLength=32767;
			adrTownField.Name="adrTownField";
			adrTownField.Required=false;
			adrTownField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrTownField.Size=new System.Drawing.Size(150,20);
			adrTownField.TabIndex=32;
			adrRegionLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrRegionLabel.AutoTruncate=false;
			adrRegionLabel.BackColor=System.Drawing.Color.Transparent;
			adrRegionLabel.CheckBox=null;
			adrRegionLabel.FocusControl=null;
			adrRegionLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrRegionLabel.Location=new System.Drawing.Point(411,210);
			adrRegionLabel.Margin=new System.Windows.Forms.Padding(0);
			adrRegionLabel.Name="adrRegionLabel";
			adrRegionLabel.Size=new System.Drawing.Size(40,13);
			adrRegionLabel.TabIndex=31;
			adrRegionLabel.Text="Region";
			adrRegionLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrRegionField.Enabled=false;
			adrRegionField.Location=new System.Drawing.Point(470,205);
			adrRegionField.Name="adrRegionField";
			adrRegionField.ReadOnly=true;
			adrRegionField.Required=false;
			adrRegionField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrRegionField.Size=new System.Drawing.Size(150,21);
			adrRegionField.TabIndex=30;
			adrApartmentLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrApartmentLabel.AutoTruncate=false;
			adrApartmentLabel.BackColor=System.Drawing.Color.Transparent;
			adrApartmentLabel.CheckBox=null;
			adrApartmentLabel.FocusControl=null;
			adrApartmentLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrApartmentLabel.Location=new System.Drawing.Point(393,179);
			adrApartmentLabel.Margin=new System.Windows.Forms.Padding(0);
			adrApartmentLabel.Name="adrApartmentLabel";
			adrApartmentLabel.Size=new System.Drawing.Size(58,13);
			adrApartmentLabel.TabIndex=29;
			adrApartmentLabel.Text="Apartment";
			adrApartmentLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrApartmentField.Enabled=false;
			adrApartmentField.Location=new System.Drawing.Point(470,176);
			adrApartmentField.Name="adrApartmentField";
			adrApartmentField.ReadOnly=true;
			adrApartmentField.Required=false;
			adrApartmentField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrApartmentField.Size=new System.Drawing.Size(150,21);
			adrApartmentField.TabIndex=28;
			adrApartmentField.TextChanged+=new System.EventHandler(this.ChangeEditField);
			adrStreetNumberLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrStreetNumberLabel.AutoTruncate=false;
			adrStreetNumberLabel.BackColor=System.Drawing.Color.Transparent;
			adrStreetNumberLabel.CheckBox=null;
			adrStreetNumberLabel.FocusControl=null;
			adrStreetNumberLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrStreetNumberLabel.Location=new System.Drawing.Point(13,179);
			adrStreetNumberLabel.Margin=new System.Windows.Forms.Padding(0);
			adrStreetNumberLabel.Name="adrStreetNumberLabel";
			adrStreetNumberLabel.Size=new System.Drawing.Size(77,13);
			adrStreetNumberLabel.TabIndex=27;
			adrStreetNumberLabel.Text="Street Number";
			adrStreetNumberLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrStreetNumberField.Enabled=false;
			adrStreetNumberField.Location=new System.Drawing.Point(102,179);
			adrStreetNumberField.Name="adrStreetNumberField";
			adrStreetNumberField.ReadOnly=true;
			adrStreetNumberField.Required=true;
			adrStreetNumberField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrStreetNumberField.Size=new System.Drawing.Size(150,21);
			adrStreetNumberField.TabIndex=26;
			adrStreetNumberField.TextChanged+=new System.EventHandler(this.ChangeEditField);
			adrStreetLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrStreetLabel.AutoTruncate=false;
			adrStreetLabel.BackColor=System.Drawing.Color.Transparent;
			adrStreetLabel.CheckBox=null;
			adrStreetLabel.FocusControl=null;
			adrStreetLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrStreetLabel.Location=new System.Drawing.Point(53,117);
			adrStreetLabel.Margin=new System.Windows.Forms.Padding(0);
			adrStreetLabel.Name="adrStreetLabel";
			adrStreetLabel.Size=new System.Drawing.Size(37,13);
			adrStreetLabel.TabIndex=25;
			adrStreetLabel.Text="Street";
			adrStreetLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrNameLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			adrNameLabel.AutoTruncate=false;
			adrNameLabel.BackColor=System.Drawing.Color.Transparent;
			adrNameLabel.CheckBox=null;
			adrNameLabel.FocusControl=null;
			adrNameLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			adrNameLabel.Location=new System.Drawing.Point(56,26);
			adrNameLabel.Margin=new System.Windows.Forms.Padding(0);
			adrNameLabel.Name="adrNameLabel";
			adrNameLabel.Size=new System.Drawing.Size(34,13);
			adrNameLabel.TabIndex=24;
			adrNameLabel.Text="Name";
			adrNameLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			adrStreetField.Enabled=false;
			adrStreetField.Location=new System.Drawing.Point(102,117);
			adrStreetField.Multiline=true;
			adrStreetField.Name="adrStreetField";
			adrStreetField.ReadOnly=true;
			adrStreetField.Required=false;
			adrStreetField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrStreetField.Size=new System.Drawing.Size(518,39);
			adrStreetField.TabIndex=23;
			adrNameField.Enabled=false;
			adrNameField.Location=new System.Drawing.Point(102,26);
			adrNameField.Multiline=true;
			adrNameField.Name="adrNameField";
			adrNameField.ReadOnly=true;
			adrNameField.Required=false;
			adrNameField.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			adrNameField.Size=new System.Drawing.Size(518,71);
			adrNameField.TabIndex=22;
			GeneralTabSheet.Controls.Add(genFinancialYearEdit);
			GeneralTabSheet.Controls.Add(genTransactionsLabel);
			GeneralTabSheet.Controls.Add(genTransactionsCheckbox);
			GeneralTabSheet.Controls.Add(genFinancialYearLabel);
			GeneralTabSheet.Controls.Add(genFromPeriodLabel);
			GeneralTabSheet.Controls.Add(genToPeriodLabel);
			GeneralTabSheet.Controls.Add(genFromPeriodComboBox);
			GeneralTabSheet.Controls.Add(genToPeriodComboBox);
			GeneralTabSheet.Controls.Add(genExportLabel);
			GeneralTabSheet.Controls.Add(genCustomersLabel);
			GeneralTabSheet.Controls.Add(genCustomersCheckbox);
			GeneralTabSheet.Controls.Add(genSuppliersLabel);
			GeneralTabSheet.Controls.Add(genSuppliersCheckbox);
			GeneralTabSheet.Controls.Add(genVATCodesLabel);
			GeneralTabSheet.Controls.Add(genVATCodesCheckbox);
			GeneralTabSheet.Controls.Add(genGeneralLedgerLabel);
			GeneralTabSheet.Controls.Add(genGeneralLedgerCheckbox);
			GeneralTabSheet.Controls.Add(genPeriodsLabel);
			GeneralTabSheet.Controls.Add(genPeriodsCheckbox);
			GeneralTabSheet.Controls.Add(genOpeningBalancesLabel);
			GeneralTabSheet.Controls.Add(genOpeningBalancesCheckbox);
			GeneralTabSheet.Controls.Add(genPathLabel);
			GeneralTabSheet.Controls.Add(genPathEditPanel);
			GeneralTabSheet.Location=new System.Drawing.Point(4,22);
			GeneralTabSheet.Name="GeneralTabSheet";
			GeneralTabSheet.Padding=new System.Windows.Forms.Padding(3);
			GeneralTabSheet.Size=new System.Drawing.Size(690,384);
			GeneralTabSheet.TabIndex=0;
			GeneralTabSheet.Text="General";
			genFinancialYearEdit.Bitmap=null;
			genFinancialYearEdit.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genFinancialYearEdit.Location=new System.Drawing.Point(156,13);
			genFinancialYearEdit.MaxLength=32767;
			genFinancialYearEdit.Name="genFinancialYearEdit";
			genFinancialYearEdit.Required=false;
			genFinancialYearEdit.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			genFinancialYearEdit.Size=new System.Drawing.Size(121,20);
			genFinancialYearEdit.TabIndex=45;
			genFinancialYearEdit.OnBoChange += new System.EventHandler(this.GenFinancialYearEditBoChange);
			genFinancialYearEdit.OnEditChange += new ChangeEventHandler(this.ChangeBox);
			genTransactionsLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genTransactionsLabel.AutoTruncate=true;
			genTransactionsLabel.BackColor=System.Drawing.Color.Transparent;
			genTransactionsLabel.CheckBox=genTransactionsCheckbox;
			genTransactionsLabel.FocusControl=null;
			genTransactionsLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genTransactionsLabel.Location=new System.Drawing.Point(76,239);
			genTransactionsLabel.Margin=new System.Windows.Forms.Padding(0);
			genTransactionsLabel.Name="genTransactionsLabel";
			genTransactionsLabel.Size=new System.Drawing.Size(68,13);
			genTransactionsLabel.TabIndex=44;
			genTransactionsLabel.Text="Transactions";
			genTransactionsLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genTransactionsCheckbox.Location=new System.Drawing.Point(152,239);
			genTransactionsCheckbox.Name="genTransactionsCheckbox";
			genTransactionsCheckbox.Size=new System.Drawing.Size(27,17);
			genTransactionsCheckbox.TabIndex=43;
			genTransactionsCheckbox.VLabel=this.genTransactionsLabel;
			genTransactionsCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genFinancialYearLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genFinancialYearLabel.AutoTruncate=true;
			genFinancialYearLabel.BackColor=System.Drawing.Color.Transparent;
			genFinancialYearLabel.CheckBox=null;
			genFinancialYearLabel.FocusControl=null;
			genFinancialYearLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genFinancialYearLabel.Location=new System.Drawing.Point(75,13);
			genFinancialYearLabel.Margin=new System.Windows.Forms.Padding(0);
			genFinancialYearLabel.Name="genFinancialYearLabel";
			genFinancialYearLabel.Size=new System.Drawing.Size(73,13);
			genFinancialYearLabel.TabIndex=18;
			genFinancialYearLabel.Text="Financial Year";
			genFinancialYearLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genFromPeriodLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genFromPeriodLabel.AutoTruncate=true;
			genFromPeriodLabel.BackColor=System.Drawing.Color.Transparent;
			genFromPeriodLabel.CheckBox=null;
			genFromPeriodLabel.FocusControl=null;
			genFromPeriodLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genFromPeriodLabel.Location=new System.Drawing.Point(84,44);
			genFromPeriodLabel.Margin=new System.Windows.Forms.Padding(0);
			genFromPeriodLabel.Name="genFromPeriodLabel";
			genFromPeriodLabel.Size=new System.Drawing.Size(64,13);
			genFromPeriodLabel.TabIndex=19;
			genFromPeriodLabel.Text="From Period";
			genFromPeriodLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genToPeriodLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genToPeriodLabel.AutoTruncate=true;
			genToPeriodLabel.BackColor=System.Drawing.Color.Transparent;
			genToPeriodLabel.CheckBox=null;
			genToPeriodLabel.FocusControl=null;
			genToPeriodLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genToPeriodLabel.Location=new System.Drawing.Point(341,44);
			genToPeriodLabel.Margin=new System.Windows.Forms.Padding(0);
			genToPeriodLabel.Name="genToPeriodLabel";
			genToPeriodLabel.Size=new System.Drawing.Size(52,13);
			genToPeriodLabel.TabIndex=21;
			genToPeriodLabel.Text="To Period";
			genToPeriodLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genFromPeriodComboBox.AdditionalColor=System.Drawing.SystemColors.Info;
			genFromPeriodComboBox.AutoCompleteMode=System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			genFromPeriodComboBox.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.ListItems;
			genFromPeriodComboBox.Delimiter='|';
			genFromPeriodComboBox.DropDownColumns=1;
			genFromPeriodComboBox.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			genFromPeriodComboBox.ItemHeight=13;
			genFromPeriodComboBox.ItemIndex=-1;
			genFromPeriodComboBox.LicenseCode=null;
			genFromPeriodComboBox.Location=new System.Drawing.Point(156,40);
			genFromPeriodComboBox.Name="genFromPeriodComboBox";
			genFromPeriodComboBox.OldIndex=-1;
			genFromPeriodComboBox.Required=false;
			genFromPeriodComboBox.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			genFromPeriodComboBox.Size=new System.Drawing.Size(121,21);
			genFromPeriodComboBox.TabIndex=20;
			genFromPeriodComboBox.VItems=null;
			genFromPeriodComboBox.SelectionChangeCommitted+=new System.EventHandler(this.ChangeEditField);
			genToPeriodComboBox.AdditionalColor=System.Drawing.SystemColors.Info;
			genToPeriodComboBox.AutoCompleteMode=System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			genToPeriodComboBox.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.ListItems;
			genToPeriodComboBox.Delimiter='|';
			genToPeriodComboBox.DropDownColumns=1;
			genToPeriodComboBox.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			genToPeriodComboBox.ItemHeight=13;
			genToPeriodComboBox.ItemIndex=-1;
			genToPeriodComboBox.LicenseCode=null;
			genToPeriodComboBox.Location=new System.Drawing.Point(402,40);
			genToPeriodComboBox.Name="genToPeriodComboBox";
			genToPeriodComboBox.OldIndex=0;
			genToPeriodComboBox.Required=false;
			genToPeriodComboBox.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			genToPeriodComboBox.Size=new System.Drawing.Size(121,21);
			genToPeriodComboBox.TabIndex=22;
			genToPeriodComboBox.VItems=null;
			genToPeriodComboBox.SelectionChangeCommitted+=new System.EventHandler(this.ChangeEditField);
			genExportLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genExportLabel.AutoTruncate=true;
			genExportLabel.BackColor=System.Drawing.Color.Transparent;
			genExportLabel.CheckBox=null;
			genExportLabel.FocusControl=null;
			genExportLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genExportLabel.ForeColor=System.Drawing.SystemColors.ControlText;
			genExportLabel.Location=new System.Drawing.Point(18,78);
			genExportLabel.Margin=new System.Windows.Forms.Padding(0);
			genExportLabel.Name="genExportLabel";
			genExportLabel.Size=new System.Drawing.Size(44,13);
			genExportLabel.TabIndex=27;
			genExportLabel.Text="Export";
			genCustomersLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genCustomersLabel.AutoTruncate=true;
			genCustomersLabel.BackColor=System.Drawing.Color.Transparent;
			genCustomersLabel.CheckBox=genCustomersCheckbox;
			genCustomersLabel.FocusControl=null;
			genCustomersLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genCustomersLabel.Location=new System.Drawing.Point(86,101);
			genCustomersLabel.Margin=new System.Windows.Forms.Padding(0);
			genCustomersLabel.Name="genCustomersLabel";
			genCustomersLabel.Size=new System.Drawing.Size(58,13);
			genCustomersLabel.TabIndex=29;
			genCustomersLabel.Text="Customers";
			genCustomersLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genCustomersCheckbox.Location=new System.Drawing.Point(152,101);
			genCustomersCheckbox.Name="genCustomersCheckbox";
			genCustomersCheckbox.Size=new System.Drawing.Size(27,17);
			genCustomersCheckbox.TabIndex=28;
			genCustomersCheckbox.VLabel=this.genCustomersLabel;
			genCustomersCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genSuppliersLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genSuppliersLabel.AutoTruncate=true;
			genSuppliersLabel.BackColor=System.Drawing.Color.Transparent;
			genSuppliersLabel.CheckBox=genSuppliersCheckbox;
			genSuppliersLabel.FocusControl=null;
			genSuppliersLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genSuppliersLabel.Location=new System.Drawing.Point(94,124);
			genSuppliersLabel.Margin=new System.Windows.Forms.Padding(0);
			genSuppliersLabel.Name="genSuppliersLabel";
			genSuppliersLabel.Size=new System.Drawing.Size(50,13);
			genSuppliersLabel.TabIndex=30;
			genSuppliersLabel.Text="Suppliers";
			genSuppliersLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genSuppliersCheckbox.Location=new System.Drawing.Point(152,124);
			genSuppliersCheckbox.Name="genSuppliersCheckbox";
			genSuppliersCheckbox.Size=new System.Drawing.Size(22,17);
			genSuppliersCheckbox.TabIndex=31;
			genSuppliersCheckbox.VLabel=this.genSuppliersLabel;
			genSuppliersCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genVATCodesLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genVATCodesLabel.AutoTruncate=true;
			genVATCodesLabel.BackColor=System.Drawing.Color.Transparent;
			genVATCodesLabel.CheckBox=genVATCodesCheckbox;
			genVATCodesLabel.FocusControl=null;
			genVATCodesLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genVATCodesLabel.Location=new System.Drawing.Point(85,170);
			genVATCodesLabel.Margin=new System.Windows.Forms.Padding(0);
			genVATCodesLabel.Name="genVATCodesLabel";
			genVATCodesLabel.Size=new System.Drawing.Size(59,13);
			genVATCodesLabel.TabIndex=35;
			genVATCodesLabel.Text="VAT Codes";
			genVATCodesLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genVATCodesCheckbox.Location=new System.Drawing.Point(152,170);
			genVATCodesCheckbox.Name="genVATCodesCheckbox";
			genVATCodesCheckbox.Size=new System.Drawing.Size(27,17);
			genVATCodesCheckbox.TabIndex=36;
			genVATCodesCheckbox.VLabel=this.genVATCodesLabel;
			genVATCodesCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genGeneralLedgerLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genGeneralLedgerLabel.AutoTruncate=true;
			genGeneralLedgerLabel.BackColor=System.Drawing.Color.Transparent;
			genGeneralLedgerLabel.CheckBox=genGeneralLedgerCheckbox;
			genGeneralLedgerLabel.FocusControl=null;
			genGeneralLedgerLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genGeneralLedgerLabel.Location=new System.Drawing.Point(64,147);
			genGeneralLedgerLabel.Margin=new System.Windows.Forms.Padding(0);
			genGeneralLedgerLabel.Name="genGeneralLedgerLabel";
			genGeneralLedgerLabel.Size=new System.Drawing.Size(80,13);
			genGeneralLedgerLabel.TabIndex=33;
			genGeneralLedgerLabel.Text="General Ledger";
			genGeneralLedgerLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genGeneralLedgerCheckbox.Location=new System.Drawing.Point(152,147);
			genGeneralLedgerCheckbox.Name="genGeneralLedgerCheckbox";
			genGeneralLedgerCheckbox.Size=new System.Drawing.Size(27,17);
			genGeneralLedgerCheckbox.TabIndex=34;
			genGeneralLedgerCheckbox.VLabel=this.genGeneralLedgerLabel;
			genGeneralLedgerCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genPeriodsLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genPeriodsLabel.AutoTruncate=true;
			genPeriodsLabel.BackColor=System.Drawing.Color.Transparent;
			genPeriodsLabel.CheckBox=genPeriodsCheckbox;
			genPeriodsLabel.FocusControl=null;
			genPeriodsLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genPeriodsLabel.Location=new System.Drawing.Point(102,193);
			genPeriodsLabel.Margin=new System.Windows.Forms.Padding(0);
			genPeriodsLabel.Name="genPeriodsLabel";
			genPeriodsLabel.Size=new System.Drawing.Size(42,13);
			genPeriodsLabel.TabIndex=37;
			genPeriodsLabel.Text="Periods";
			genPeriodsLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genPeriodsCheckbox.Location=new System.Drawing.Point(152,193);
			genPeriodsCheckbox.Name="genPeriodsCheckbox";
			genPeriodsCheckbox.Size=new System.Drawing.Size(23,17);
			genPeriodsCheckbox.TabIndex=38;
			genPeriodsCheckbox.VLabel=this.genPeriodsLabel;
			genPeriodsCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genOpeningBalancesLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genOpeningBalancesLabel.AutoTruncate=true;
			genOpeningBalancesLabel.BackColor=System.Drawing.Color.Transparent;
			genOpeningBalancesLabel.CheckBox=genOpeningBalancesCheckbox;
			genOpeningBalancesLabel.FocusControl=null;
			genOpeningBalancesLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genOpeningBalancesLabel.Location=new System.Drawing.Point(52,216);
			genOpeningBalancesLabel.Margin=new System.Windows.Forms.Padding(0);
			genOpeningBalancesLabel.Name="genOpeningBalancesLabel";
			genOpeningBalancesLabel.Size=new System.Drawing.Size(92,13);
			genOpeningBalancesLabel.TabIndex=40;
			genOpeningBalancesLabel.Text="Opening Balances";
			genOpeningBalancesLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genOpeningBalancesCheckbox.Location=new System.Drawing.Point(152,216);
			genOpeningBalancesCheckbox.Name="genOpeningBalancesCheckbox";
			genOpeningBalancesCheckbox.Size=new System.Drawing.Size(27,17);
			genOpeningBalancesCheckbox.TabIndex=39;
			genOpeningBalancesCheckbox.VLabel=this.genOpeningBalancesLabel;
			genOpeningBalancesCheckbox.Click+=new System.EventHandler(this.ChangeEditField);
			genPathLabel.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			genPathLabel.AutoTruncate=true;
			genPathLabel.BackColor=System.Drawing.Color.Transparent;
			genPathLabel.CheckBox=null;
			genPathLabel.FocusControl=null;
			genPathLabel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genPathLabel.Location=new System.Drawing.Point(115,262);
			genPathLabel.Margin=new System.Windows.Forms.Padding(0);
			genPathLabel.Name="genPathLabel";
			genPathLabel.Size=new System.Drawing.Size(29,13);
			genPathLabel.TabIndex=42;
			genPathLabel.Text="Path";
			genPathLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			genPathEditPanel.Bitmap=null;
			genPathEditPanel.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			genPathEditPanel.Location=new System.Drawing.Point(152,262);
			genPathEditPanel.MaxLength=32767;
			genPathEditPanel.Name="genPathEditPanel";
			genPathEditPanel.Required=true;
			genPathEditPanel.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			genPathEditPanel.Size=new System.Drawing.Size(300,21);
			genPathEditPanel.TabIndex=41;
			genPathEditPanel.OnButtonClick += new ButtonClickEventHandler(this.PathEditPanelButtonClick);
			genPathEditPanel.OnEditChange += new ChangeEventHandler(this.ChangeBox);
			NoteTabSheet.Controls.Add(NoteMemo);
			NoteTabSheet.ImageIndex=2;
			NoteTabSheet.Location=new System.Drawing.Point(4,22);
			NoteTabSheet.Name="NoteTabSheet";
			NoteTabSheet.Size=new System.Drawing.Size(690,384);
			NoteTabSheet.TabIndex=2;
			NoteTabSheet.Text="Notes";
			NoteMemo.Location=new System.Drawing.Point(0,0);
			NoteMemo.MaxLength=254;
			NoteMemo.MaxLines=-1;
			NoteMemo.Multiline=true;
			NoteMemo.Name="NoteMemo";
			NoteMemo.Required=false;
			NoteMemo.RequiredColor=System.Drawing.SystemColors.ActiveCaption;
			NoteMemo.Size=new System.Drawing.Size(690,105);
			NoteMemo.TabIndex=18;
			NoteMemo.UseMaxDBSize=true;
			NoteMemo.WordWrap=false;
			NoteMemo.TextChanged+=new System.EventHandler(this.ChangeEditField);
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(PageControl);
			this.Controls.Add(VTopPanel);
			this.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.Name="TVDataExportNLDetailFrame";
			this.Size=new System.Drawing.Size(698,473);
			VTopPanel.ResumeLayout(false);
			VTopPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(DetailTranslator)).EndInit();
			PageControl.ResumeLayout(false);
			AddressTabSheet.ResumeLayout(false);
			AddressTabSheet.PerformLayout();
			GeneralTabSheet.ResumeLayout(false);
			GeneralTabSheet.PerformLayout();
			NoteTabSheet.ResumeLayout(false);
			NoteTabSheet.PerformLayout();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// This handler takes a single argument to match the ChangeEventHandler signature of
		/// OnEditChange on the financial year and path edit panels.
		/// </summary>
		private void ChangeBox(object Sender)
		{
			// Edits can fire before SetState is called, including while InitializeComponent sets
			// initial values; with no state attached they are ignored.
			if (mState != null) mState.EnableSave();
		}
		
		/// <summary>
		/// This handler is shared by TextChanged, checkbox Click and combo SelectionChangeCommitted
		/// events and ignores its arguments. Because it hooks SelectionChangeCommitted, setting a
		/// period list's selection in code does not enable saving.
		/// </summary>
		private void ChangeEditField(Object Sender, EventArgs e)
		{
			if (mState != null) mState.EnableSave();
		}
		
		private void GenFinancialYearEditBoChange(Object Sender, EventArgs e)
		{
			// A change of financial year goes to the state rather than enabling save directly.
			if (mState != null) mState.FinancialYearEditBoChange();
		}
		
		/// <summary>
		/// Pressing the path panel's button only notifies the state, which decides what follows.
		/// </summary>
		private void PathEditPanelButtonClick(Object Sender)
		{
			if (mState != null) mState.PathEditPanelButtonClick();
		}
		
		/// <summary>
		/// This may be called again to replace the state; it never disposes the previous one.
		/// </summary>
		public void SetState(DataExportNLDetailState state)
		{
			mState = state;
		}
	}
}
