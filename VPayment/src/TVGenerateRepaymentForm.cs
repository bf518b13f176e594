/*
 * Sets up the repayment variant of the payment base form. Like the payment generation form, it
 * uses a grouped report margin form offering preview and print, and it adds help and translator
 * icons that point at repayment topics. The constructor's steps run in a fixed order: build the
 * controls, skip the rest when designing, then configure the reports. GetPaymentBaseFromType
 * returns 3.
 */
using VarCom10;
using ForwardSoftware.Windows.Forms;
using System.Collections.Generic;
using Burkovsky.Controls;

namespace VPayment
{
	public class TVGenerateRepaymentForm : TVPaymentBaseForm, ITVPaymentBaseForm
	{
		#region Windows Form Designer generated code 

		public VarCom10.TVHelpInfo VHelpInfo1;

		public TVGenerateRepaymentForm()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Both DesignMode and NetHelpers.Designing are checked, and either one returns
                // before the runtime-only margin form is built.
                if (DesignMode)
                {
                    return;
                }
                if (NetHelpers.Designing())
                {
                    return;
                }
                mReportMarginForm = new TReportMarginGroupForm();
                List<TVReportType> aListReportTypes = new List<TVReportType>();
                aListReportTypes.Add(TVReportType.vrpPreview);
                aListReportTypes.Add(TVReportType.vrpPrintReport);
                mReportMarginForm.SetReportTypes(aListReportTypes);
            }
            catch
            {
                // A failure anywhere in construction disposes the form and rethrows, so no
                // half-built form stays alive.
                base.Dispose(true);
                throw;
            }
        }

        public VarCom10.TVTranslator Translator;
        private SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Returns the fixed code 3, which differs from the 0 and 1 of the other two forms.
        /// </summary>
        public virtual int GetPaymentBaseFromType()
        {
            int returnValue = 3;

            return returnValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the components sits in a try so that base.Dispose in the finally
                // always follows.
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// VHelpInfo1 is owned by components and is disposed with it, while Translator is created
        /// without the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VPayment.TVGenerateRepaymentForm));
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.Translator = new VarCom10.TVTranslator();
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
            // DetailTabSheet
            // 
            this.ActionList1.SetAction(this.DetailTabSheet, null);
            // 
            // TabSheet1
            // 
            this.ActionList1.SetAction(this.TabSheet1, null);
            // 
            // TabSheet2
            // 
            this.ActionList1.SetAction(this.TabSheet2, null);
            // 
            // ProtocolTabSheet
            // 
            this.ActionList1.SetAction(this.ProtocolTabSheet, null);
            // 
            // PaymentOptionsTntTabSheet
            // 
            this.ActionList1.SetAction(this.PaymentOptionsTntTabSheet, null);
            // 
            // sharedImageList11
            // 
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Accounting";
            this.VHelpInfo1.HelpPage = "GenerateRepayments";
            this.VHelpInfo1.Location = new System.Drawing.Point(416, 104);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 5;
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(10, 10);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "repayment";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 6;
            // 
            // TVGenerateRepaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 567);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.Translator);
            this.ID = "VGenerateRepaymentForm";
            this.Location = new System.Drawing.Point(310, 140);
            this.Name = "TVGenerateRepaymentForm";
            this.Text = "Repayment";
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
		#endregion
	}

}
