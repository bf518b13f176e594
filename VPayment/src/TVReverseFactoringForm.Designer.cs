namespace VPayment
{
    
    public class TVReverseFactoringForm : TVPaymentBaseForm, ITVPaymentBaseForm
    {
        #region Used interface elements

        public VarCom10.TVHelpInfo VHelpInfo1;

        public VarCom10.TVTranslator Translator;

        #endregion

        private System.ComponentModel.IContainer components;

        private VarCom10.SharedImageList1 sharedImageList11;

        protected internal System.Windows.Forms.ImageList BaseImageListSmall;

		public TVReverseFactoringForm()
		{
			
			this.InitializeComponent();

			if (this.DesignMode)
			{
			}

			else
			{
				if (VarCom10.NetHelpers.Designing())
				{
				}

				else
				{
					this.mReportMarginForm = new VarCom10.TReportMarginForm();
					System.Collections.Generic.List<VarCom10.TVReportType> tListVReportType1 = new System.Collections.Generic.List<VarCom10.TVReportType>();
					tListVReportType1.Add(VarCom10.TVReportType.vrctReverseFactorings);
					this.mReportMarginForm.SetReportTypes(tListVReportType1);
				}
			}
		}

		public virtual int GetPaymentBaseFromType()
		{
			return 6;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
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
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.Translator = new VarCom10.TVTranslator();
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.DetailTabSheet.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			this.TabSheet2.SuspendLayout();
			this.ProtocolTabSheet.SuspendLayout();
			this.PaymentOptionsTntTabSheet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 50);
			this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(414, 260);
			// 
			// DetailTabSheet
			// 
			this.ActionList1.SetAction(this.DetailTabSheet, null);
			this.DetailTabSheet.Size = new System.Drawing.Size(406, 234);
			// 
			// VGeneratePaymentSessionListFrame1
			// 
			this.VGeneratePaymentSessionListFrame1.Size = new System.Drawing.Size(406, 234);
			// 
			// TabSheet1
			// 
			this.ActionList1.SetAction(this.TabSheet1, null);
			this.TabSheet1.Size = new System.Drawing.Size(406, 258);
			// 
			// VGeneratePaymentSessionDetailFrame1
			// 
			this.VGeneratePaymentSessionDetailFrame1.Size = new System.Drawing.Size(406, 258);
			// 
			// TabSheet2
			// 
			this.ActionList1.SetAction(this.TabSheet2, null);
			this.TabSheet2.Size = new System.Drawing.Size(406, 258);
			// 
			// VGeneratePaymentDetailFrame1
			// 
			this.VGeneratePaymentDetailFrame1.Size = new System.Drawing.Size(406, 258);
			// 
			// ProtocolTabSheet
			// 
			this.ActionList1.SetAction(this.ProtocolTabSheet, null);
			this.ProtocolTabSheet.Size = new System.Drawing.Size(406, 258);
			// 
			// VProtocolPanel1
			// 
			this.VProtocolPanel1.Size = new System.Drawing.Size(406, 258);
			// 
			// PaymentOptionsTntTabSheet
			// 
			this.ActionList1.SetAction(this.PaymentOptionsTntTabSheet, null);
			this.PaymentOptionsTntTabSheet.Size = new System.Drawing.Size(406, 258);
			// 
			// VPaymentOptionsDetailFrame1
			// 
			this.VPaymentOptionsDetailFrame1.Size = new System.Drawing.Size(406, 258);
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "ReverseFactorings";
			this.VHelpInfo1.Location = new System.Drawing.Point(416, 104);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 5;
			// 
			// Translator
			// 
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(10, 10);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "ReverseFactoring";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 6;
			// 
			// TVReverseFactoringForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.Translator);
			this.ID = "VReverseFactoringForm";
			this.Location = new System.Drawing.Point(109, 113);
			this.Name = "TVReverseFactoringForm";
			this.Text = "Reverse Factorings";
			this.Controls.SetChildIndex(this.Translator, 0);
			this.Controls.SetChildIndex(this.VHelpInfo1, 0);
			this.Controls.SetChildIndex(this.ToolbarTranslator, 0);
			this.Controls.SetChildIndex(this.ActionList1, 0);
			this.Controls.SetChildIndex(this.VPageControlWithoutTabs1, 0);
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.DetailTabSheet.ResumeLayout(false);
			this.TabSheet1.ResumeLayout(false);
			this.TabSheet2.ResumeLayout(false);
			this.ProtocolTabSheet.ResumeLayout(false);
			this.PaymentOptionsTntTabSheet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
