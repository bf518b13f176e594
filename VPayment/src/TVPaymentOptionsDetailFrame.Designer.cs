using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VPayment
{
	public class TVPaymentOptionsDetailFrame : ImageListUserControl
	{
		public TVPaymentOptionsDetailFrame()
		{
			bool ShouldDispose = false;
			try
			{
				InitializeComponent();
				ShouldDispose = true;
			}
			finally
			{
				if( ShouldDispose == false )
					Dispose();
			}
		}

		public void SetState( PaymentOptionsDetailState state )
		{
			mState = state;
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{ 
				if( components != null ) 
					components.Dispose(); 
			}
			base.Dispose( disposing );
		} 




		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVPaymentOptionsDetailFrame));
			this.VBorderPanel2 = new VarCom10.TVPanel();
			this.OptionsVPageControl = new VarCom10.TVPageControl();
			this.TntTabSheet1 = new System.Windows.Forms.TabPage();
			this.Line1VLabel = new VarCom10.TVLabel();
			this.Line2nVLabel = new VarCom10.TVLabel();
			this.NoteOnRemittanceAdviceVLabel = new VarCom10.TVLabel();
			this.AsPerOpenItemVLabel = new VarCom10.TVLabel();
			AsPerOpenItemVCheckBox = new VarCom10.TVCheckBox();
			this.Line1VComboBox = new VarCom10.TVComboBox();
			this.Line2nVComboBox = new VarCom10.TVComboBox();
			this.NoteOnRemittanceAdviceVComboBox = new VarCom10.TVComboBox();
			this.DetailTranslator = new VarCom10.TVTranslator();
			this.VBorderPanel2.SuspendLayout();
			this.OptionsVPageControl.SuspendLayout();
			this.TntTabSheet1.SuspendLayout();
			base.SuspendLayout();
			this.VBorderPanel2.Controls.Add( this.OptionsVPageControl );
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel2.Location = new System.Drawing.Point( 0, 0 );
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size( 940, 467 );
			this.VBorderPanel2.TabIndex = 0;
			this.OptionsVPageControl.ActivePage = this.TntTabSheet1;
			this.OptionsVPageControl.ActivePageIndex = 0;
			this.OptionsVPageControl.Controls.Add( this.TntTabSheet1 );
			this.OptionsVPageControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OptionsVPageControl.Location = new System.Drawing.Point( 0, 0 );
			this.OptionsVPageControl.Name = "OptionsVPageControl";
			this.OptionsVPageControl.SelectedIndex = 0;
			this.OptionsVPageControl.Size = new System.Drawing.Size( 940, 467 );
			this.OptionsVPageControl.TabIndex = 0;
			this.TntTabSheet1.Controls.Add( this.Line1VLabel );
			this.TntTabSheet1.Controls.Add( this.Line2nVLabel );
			this.TntTabSheet1.Controls.Add( this.NoteOnRemittanceAdviceVLabel );
			this.TntTabSheet1.Controls.Add( this.AsPerOpenItemVLabel );
			this.TntTabSheet1.Controls.Add( this.Line1VComboBox );
			this.TntTabSheet1.Controls.Add( this.Line2nVComboBox );
			this.TntTabSheet1.Controls.Add( this.NoteOnRemittanceAdviceVComboBox );
			this.TntTabSheet1.Controls.Add( this.AsPerOpenItemVCheckBox );
			this.TntTabSheet1.Location = new System.Drawing.Point( 4, 22 );
			this.TntTabSheet1.Name = "TntTabSheet1";
			this.TntTabSheet1.Size = new System.Drawing.Size( 932, 441 );
			this.TntTabSheet1.TabIndex = 0;
			this.TntTabSheet1.Text = "Structure Details of Payment";
			this.Line1VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Line1VLabel.AutoTruncate = true;
			this.Line1VLabel.CheckBox = null;
			this.Line1VLabel.FocusControl = null;
			this.Line1VLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.Line1VLabel.Location = new System.Drawing.Point( 158, 40 );
			this.Line1VLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.Line1VLabel.Name = "Line1VLabel";
			this.Line1VLabel.Size = new System.Drawing.Size( 38, 13 );
			this.Line1VLabel.TabIndex = 0;
			this.Line1VLabel.Tag = "6021";
			this.Line1VLabel.Text = "Line 1";
			this.Line1VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Line2nVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Line2nVLabel.AutoTruncate = true;
			this.Line2nVLabel.CheckBox = null;
			this.Line2nVLabel.FocusControl = null;
			this.Line2nVLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.Line2nVLabel.Location = new System.Drawing.Point( 148, 64 );
			this.Line2nVLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.Line2nVLabel.Name = "Line2nVLabel";
			this.Line2nVLabel.Size = new System.Drawing.Size( 48, 13 );
			this.Line2nVLabel.TabIndex = 1;
			this.Line2nVLabel.Tag = "6021";
			this.Line2nVLabel.Text = "Line 2-n";
			this.Line2nVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.NoteOnRemittanceAdviceVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NoteOnRemittanceAdviceVLabel.AutoTruncate = true;
			this.NoteOnRemittanceAdviceVLabel.CheckBox = null;
			this.NoteOnRemittanceAdviceVLabel.FocusControl = null;
			this.NoteOnRemittanceAdviceVLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.NoteOnRemittanceAdviceVLabel.Location = new System.Drawing.Point( 54, 88 );
			this.NoteOnRemittanceAdviceVLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.NoteOnRemittanceAdviceVLabel.Name = "NoteOnRemittanceAdviceVLabel";
			this.NoteOnRemittanceAdviceVLabel.Size = new System.Drawing.Size( 142, 13 );
			this.NoteOnRemittanceAdviceVLabel.TabIndex = 2;
			this.NoteOnRemittanceAdviceVLabel.Tag = "6021";
			this.NoteOnRemittanceAdviceVLabel.Text = "Note On Remittance Advice";
			this.NoteOnRemittanceAdviceVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AsPerOpenItemVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AsPerOpenItemVLabel.AutoTruncate = true;
			this.AsPerOpenItemVLabel.CheckBox = null;
			this.AsPerOpenItemVLabel.FocusControl = this.AsPerOpenItemVCheckBox;
			this.AsPerOpenItemVLabel.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.AsPerOpenItemVLabel.Location = new System.Drawing.Point( 101, 12 );
			this.AsPerOpenItemVLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.AsPerOpenItemVLabel.Name = "AsPerOpenItemVLabel";
			this.AsPerOpenItemVLabel.Size = new System.Drawing.Size( 95, 13 );
			this.AsPerOpenItemVLabel.TabIndex = 3;
			this.AsPerOpenItemVLabel.Tag = "7046";
			this.AsPerOpenItemVLabel.Text = "As per Open Item";
			this.AsPerOpenItemVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AsPerOpenItemVCheckBox.Location = new System.Drawing.Point( 196, 10 );
			this.AsPerOpenItemVCheckBox.Name = "AsPerOpenItemVCheckBox";
			this.AsPerOpenItemVCheckBox.Size = new System.Drawing.Size( 27, 17 );
			this.AsPerOpenItemVCheckBox.TabIndex = 0;
			this.AsPerOpenItemVCheckBox.Tag = "7046";
			this.AsPerOpenItemVCheckBox.VLabel = this.AsPerOpenItemVLabel;
			this.AsPerOpenItemVCheckBox.Click += new System.EventHandler( this.AsPerOpenItemVCheckBoxClick );
			this.Line1VComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.Line1VComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.Line1VComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.Line1VComboBox.Delimiter = '|';
			this.Line1VComboBox.DropDownColumns = 1;
			this.Line1VComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Line1VComboBox.ItemHeight = 13;
			this.Line1VComboBox.ItemIndex = -1;
			this.Line1VComboBox.LicenseCode = null;
			this.Line1VComboBox.Location = new System.Drawing.Point( 196, 37 );
			this.Line1VComboBox.Name = "Line1VComboBox";
			this.Line1VComboBox.Required = false;
			this.Line1VComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.Line1VComboBox.Size = new System.Drawing.Size( 121, 21 );
			this.Line1VComboBox.TabIndex = 1;
			this.Line1VComboBox.Tag = "6021";
			this.Line1VComboBox.VItems = null;
			this.Line1VComboBox.SelectionChangeCommitted += new System.EventHandler( this.Changed );
			this.Line2nVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.Line2nVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.Line2nVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.Line2nVComboBox.Delimiter = '|';
			this.Line2nVComboBox.DropDownColumns = 1;
			this.Line2nVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Line2nVComboBox.ItemHeight = 13;
			this.Line2nVComboBox.ItemIndex = -1;
			this.Line2nVComboBox.LicenseCode = null;
			this.Line2nVComboBox.Location = new System.Drawing.Point( 196, 61 );
			this.Line2nVComboBox.Name = "Line2nVComboBox";
			this.Line2nVComboBox.Required = false;
			this.Line2nVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.Line2nVComboBox.Size = new System.Drawing.Size( 121, 21 );
			this.Line2nVComboBox.TabIndex = 2;
			this.Line2nVComboBox.Tag = "6021";
			this.Line2nVComboBox.VItems = null;
			this.Line2nVComboBox.SelectionChangeCommitted += new System.EventHandler( this.Changed );
			this.NoteOnRemittanceAdviceVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.NoteOnRemittanceAdviceVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NoteOnRemittanceAdviceVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.NoteOnRemittanceAdviceVComboBox.Delimiter = '|';
			this.NoteOnRemittanceAdviceVComboBox.DropDownColumns = 1;
			this.NoteOnRemittanceAdviceVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.NoteOnRemittanceAdviceVComboBox.ItemHeight = 13;
			this.NoteOnRemittanceAdviceVComboBox.ItemIndex = -1;
			this.NoteOnRemittanceAdviceVComboBox.LicenseCode = null;
			this.NoteOnRemittanceAdviceVComboBox.Location = new System.Drawing.Point( 196, 85 );
			this.NoteOnRemittanceAdviceVComboBox.Name = "NoteOnRemittanceAdviceVComboBox";
			this.NoteOnRemittanceAdviceVComboBox.Required = false;
			this.NoteOnRemittanceAdviceVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NoteOnRemittanceAdviceVComboBox.Size = new System.Drawing.Size( 121, 21 );
			this.NoteOnRemittanceAdviceVComboBox.TabIndex = 3;
			this.NoteOnRemittanceAdviceVComboBox.Tag = "6021";
			this.NoteOnRemittanceAdviceVComboBox.VItems = null;
			this.NoteOnRemittanceAdviceVComboBox.SelectionChangeCommitted += new System.EventHandler( this.Changed );
			this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)( resources.GetObject( "DetailTranslator.BackgroundImage" ) ));
			this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTranslator.DifferentParent = null;
			this.DetailTranslator.Location = new System.Drawing.Point( 8, 8 );
			this.DetailTranslator.MaximumSize = new System.Drawing.Size( 26, 26 );
			this.DetailTranslator.MinimumSize = new System.Drawing.Size( 26, 26 );
			this.DetailTranslator.Module = "AdvicePosting";
			this.DetailTranslator.Name = "DetailTranslator";
			this.DetailTranslator.ParentControl = this;
			this.DetailTranslator.Size = new System.Drawing.Size( 26, 26 );
			this.DetailTranslator.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add( this.VBorderPanel2 );
			base.Controls.Add( this.DetailTranslator );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			base.Name = "TVPaymentOptionsDetailFrame";
			base.Size = new System.Drawing.Size( 940, 467 );
			this.VBorderPanel2.ResumeLayout( false );
			this.VBorderPanel2.PerformLayout();
			this.OptionsVPageControl.ResumeLayout( false );
			this.TntTabSheet1.ResumeLayout( false );
			this.TntTabSheet1.PerformLayout();
			base.ResumeLayout( false );
		}


		public VarCom10.TVPanel VBorderPanel2 = null;

		public VarCom10.TVPageControl OptionsVPageControl = null;
		public System.Windows.Forms.TabPage TntTabSheet1 = null;
		public VarCom10.TVLabel Line1VLabel = null;
		public VarCom10.TVLabel Line2nVLabel = null;
		public VarCom10.TVLabel NoteOnRemittanceAdviceVLabel = null;
		public VarCom10.TVLabel AsPerOpenItemVLabel = null;
		public VarCom10.TVCheckBox AsPerOpenItemVCheckBox = null;
		public VarCom10.TVComboBox Line1VComboBox = null;
		public VarCom10.TVComboBox Line2nVComboBox = null;
		public VarCom10.TVComboBox NoteOnRemittanceAdviceVComboBox = null;
		public VarCom10.TVTranslator DetailTranslator = null;

		protected PaymentOptionsDetailState mState = null;
		private System.ComponentModel.Container components = null;

		private void AsPerOpenItemVCheckBoxClick( object Sender, System.EventArgs e )
		{
			if( mState != null )
			{
				mState.EnableSave();
				mState.AsPerOpenItemVCheckBoxClick();
			}
		}


		private void Changed( object Sender, System.EventArgs e )
		{
			if( mState != null )
				mState.EnableSave();
		}


	}
}
