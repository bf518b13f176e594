/*
 * Modal dialog in which the user picks a transaction date and a financial year on an embedded
 * panel and closes it with OK or Cancel, which set the DialogResult. The constructor that takes a
 * document controller also translates the form's texts; the parameterless one does not. After the
 * dialog closes, GetDate and GetFinancialYear copy the panel's values into caller-owned objects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;

namespace VPayment
{
    public class TGeneratePaymentPostedDialog : VarCom10.TVForm
	{
		public VarCom10.TVPanel VPanel1;
		public NomledgerComponents.TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
		public VarCom10.TVPanel VPanel2;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelButton;
		public VarCom10.TVTranslator VTranslator1;
		public VarCom10.TVTranslator VTranslator2;
		private VarCom10.SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private System.ComponentModel.Container components = null;
		private VDocumentController mDocumentController;

		public TGeneratePaymentPostedDialog(VDocumentController controller)
		{
			this.mDocumentController = controller;

			//
			// Required for Windows Form Designer support
			//

			bool __DisposeControl = true;
			// If InitializeComponent or translation throws, the flag stays true and the finally
			// disposes the partly built form before the exception leaves the constructor.
			try{
				InitializeComponent();

				// Add any constructor code after InitializeComponent call
				GuiHelper.TranslateComponent(this);

				__DisposeControl = false;
			}
			finally{
				if(__DisposeControl)
					base.Dispose(true);
			}
		}

        public TGeneratePaymentPostedDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            bool __DisposeControl = true;
            try
            {
                InitializeComponent();
                __DisposeControl = false;
            }
            finally
            {
                if (__DisposeControl)
                    base.Dispose(true);
            }
        }
        
		/// <summary>
		/// The panel fills a temporary year; the caller receives a new FinancialYear built from it,
		/// and the temporary is disposed afterwards, or in the finally if construction throws.
		/// </summary>
		public void GetFinancialYear(ref NomledgerWrapper.FinancialYear refValue)
		{
			bool __SetResult;

			NomledgerWrapper.FinancialYear locRetVal = null;
			this.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref locRetVal);

			__SetResult = false;
			try{
				refValue = new NomledgerWrapper.FinancialYear(locRetVal);
				__SetResult = true;
			}
			finally{
				if(!__SetResult)
					((NomledgerWrapper.FinancialYear)locRetVal).Dispose();
			}

			locRetVal.Dispose();
		}

		public void GetDate(ref BaseWrapper.VDate refValue)
		{
			bool __SetResult;
			// The panel's date is copied into a new VDate that the caller receives and owns; it is
			// disposed here only if the assignment fails.
			BaseWrapper.VDate  locRetVal = new BaseWrapper.VDate ((BaseWrapper.VDate)this.VTransactionDateFinancialYearPanel1.GetDate());


			__SetResult = false;
			try{
				refValue = locRetVal;
				__SetResult = true;
			}
			finally{
				if(!__SetResult)
					((BaseWrapper.VDate)locRetVal).Dispose();
			}
		}

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		private void DisposeComponent()
		{
			if( this.components != null ){
				IDisposable disposableComp = this.components;
				disposableComp.Dispose();
			}
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Das Setzen der Member.
		/// Wird vom Windows Forms-Designer benötigt.
		/// Der Inhalt der Member dieser Methode kann mit dem Code-Editor modifiziert werden.
		/// </summary>
		private void InitializeComponent(){
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TGeneratePaymentPostedDialog));
			VPanel1 = new VarCom10.TVPanel();
			VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			VPanel2 = new VarCom10.TVPanel();
			OKButton = new System.Windows.Forms.Button();
			CancelButton = new System.Windows.Forms.Button();
			VTranslator1 = new VarCom10.TVTranslator();
			VTranslator2 = new VarCom10.TVTranslator();
			VPanel1.SuspendLayout();
			VPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator2)).BeginInit();
			SuspendLayout();
			//
			// sharedImageList11
			//
			sharedImageList11 = new VarCom10.SharedImageList1(components);
			BaseImageListSmall = sharedImageList11.NewImageList(components, ((VarCom10.SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
			//
			// VPanel1
			//
			VPanel1.Controls.Add(VTransactionDateFinancialYearPanel1);
			VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			VPanel1.Location = new System.Drawing.Point(0,0);
			VPanel1.Name = "VPanel1";
			VPanel1.ShouldTranslate = true;
			VPanel1.Size = new System.Drawing.Size(486,45);
			VPanel1.TabIndex = 0;
			//
			// VTransactionDateFinancialYearPanel1
			//
			VTransactionDateFinancialYearPanel1.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
			VTransactionDateFinancialYearPanel1.Left0 = 140;
			VTransactionDateFinancialYearPanel1.Left1 = 355;
			VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0,10);
			VTransactionDateFinancialYearPanel1.Name = "VTransactionDateFinancialYearPanel1";
			VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(481,29);
			VTransactionDateFinancialYearPanel1.TabIndex = 0;
			VTransactionDateFinancialYearPanel1.Top0 = 0;
			VTransactionDateFinancialYearPanel1.Top1 = 0;
			VTransactionDateFinancialYearPanel1.Width0 = 100;
			VTransactionDateFinancialYearPanel1.Width1 = 121;
			//
			// VPanel2
			//
			VPanel2.Controls.Add(VTranslator2);
			VPanel2.Controls.Add(OKButton);
			VPanel2.Controls.Add(CancelButton);
			VPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			VPanel2.Location = new System.Drawing.Point(0,45);
			VPanel2.Name = "VPanel2";
			VPanel2.ShouldTranslate = true;
			VPanel2.Size = new System.Drawing.Size(486,49);
			VPanel2.TabIndex = 1;
			//
			// OKButton
			//
			OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(312,8);
			OKButton.Name = "OKButton";
			OKButton.Size = new System.Drawing.Size(75,25);
			OKButton.TabIndex = 0;
			OKButton.Text = "OK";
			//
			// CancelButton
			//
			CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CancelButton.Location = new System.Drawing.Point(400,8);
			CancelButton.Name = "CancelButton";
			CancelButton.Size = new System.Drawing.Size(75,25);
			CancelButton.TabIndex = 1;
			CancelButton.Text = "Cancel";
			//
			// VTranslator1
			//
			VTranslator1.BackgroundImage = ((Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VTranslator1.DifferentParent = null;
			VTranslator1.Location = new System.Drawing.Point(40,8);
			VTranslator1.MaximumSize = new System.Drawing.Size(26,26);
			VTranslator1.MinimumSize = new System.Drawing.Size(26,26);
			VTranslator1.Module = "GeneratePaymentPostedDialog";
			VTranslator1.Name = "VTranslator1";
			VTranslator1.ParentControl = this;
			VTranslator1.Size = new System.Drawing.Size(26,26);
			VTranslator1.TabIndex = 2;
			//
			// VTranslator2
			//
			VTranslator2.BackgroundImage = ((Image)(resources.GetObject("VTranslator2.BackgroundImage")));
			VTranslator2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			VTranslator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VTranslator2.DifferentParent = "button";
			VTranslator2.Location = new System.Drawing.Point(0,0);
			VTranslator2.MaximumSize = new System.Drawing.Size(26,26);
			VTranslator2.MinimumSize = new System.Drawing.Size(26,26);
			VTranslator2.Module = "base";
			VTranslator2.Name = "VTranslator2";
			VTranslator2.ParentControl = VPanel2;
			VTranslator2.Size = new System.Drawing.Size(26,26);
			VTranslator2.TabIndex = 3;
			//
			// TGeneratePaymentPostedDialog
			//
			AcceptButton = OKButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(486,94);
			Controls.Add(VPanel1);
			Controls.Add(VPanel2);
			Controls.Add(VTranslator1);
			Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
			ForeColor = System.Drawing.SystemColors.ControlText;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ID = "GeneratePaymentPostedDialog";
			Location = new System.Drawing.Point(367,243);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TGeneratePaymentPostedDialog";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Post";
			Load += new EventHandler(TGeneratePaymentPostedDialog_Load);
			VPanel1.ResumeLayout(false);
			VPanel1.PerformLayout();
			VPanel2.ResumeLayout(false);
			VPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator2)).EndInit();
			ResumeLayout(false);

		}
		#endregion

        private void TGeneratePaymentPostedDialog_Load(object sender, EventArgs e)
        {
            // The icon is taken from the application's first open form, so the dialog matches the
            // main window.
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
        }

		/// <summary>
		/// On explicit disposal the components container is released first, and the finally still
		/// runs the base disposal if that fails; from a finalizer only base.Dispose(false) runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponent();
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
