/*
 * Builds the window for generating foreign payments: the constructor lays out the designer
 * controls, then, at run time only, creates a report margin form limited to the foreign payment
 * report type. Disposal frees the designer container before the base form.
 */
using Burkovsky.Controls;
using VarCom10;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VPayment {
    public class TVGenerateForeignPaymentForm : TVPaymentBaseForm, ITVPaymentBaseForm {
        public TVHelpInfo VHelpInfo1;
        public TVTranslator Translator;
        private SharedImageList1 sharedImageList11;
        protected internal ImageList BaseImageListSmall;
        private IContainer components;

        public TVGenerateForeignPaymentForm() {
            InitializeComponent();
            // Returning here keeps the designer from creating the report margin form.
            if (DesignMode || NetHelpers.Designing()) {
                return;
            }

            mReportMarginForm = new TReportMarginForm();
            List<VarCom10.TVReportType> reportTypes = new List<VarCom10.TVReportType>();
            reportTypes.Add(TVReportType.rptGenerateForeignPayment);
            mReportMarginForm.SetReportTypes(reportTypes);
        }

        public virtual int GetPaymentBaseFromType() {
            return 2;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                } finally {
                    // The finally block makes sure the base form is disposed even if disposing the
                    // container throws.
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Layout stays suspended until the help and translator controls are set up and placed at
        /// the front.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVGenerateForeignPaymentForm));
            VHelpInfo1 = new TVHelpInfo(components);
            Translator = new TVTranslator();
            VPageControlWithoutTabs1.SuspendLayout();
            DetailTabSheet.SuspendLayout();
            TabSheet1.SuspendLayout();
            TabSheet2.SuspendLayout();
            ProtocolTabSheet.SuspendLayout();
            PaymentOptionsTntTabSheet.SuspendLayout();
            ((ISupportInitialize)ActionList1).BeginInit();
            ((ISupportInitialize)ToolbarTranslator).BeginInit();
            ((ISupportInitialize)Translator).BeginInit();
            SuspendLayout();
            // 
            // tab sheets
            // 
            ActionList1.SetAction(DetailTabSheet, null);
            ActionList1.SetAction(TabSheet1, null);
            ActionList1.SetAction(TabSheet2, null);
            ActionList1.SetAction(ProtocolTabSheet, null);
            ActionList1.SetAction(PaymentOptionsTntTabSheet, null);
            // 
            // sharedImageList11
            // 
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            // 
            // VHelpInfo1
            // 
            VHelpInfo1.BackgroundImage = (Image)resources.GetObject("VHelpInfo1.BackgroundImage");
            VHelpInfo1.BackgroundImageLayout = ImageLayout.Center;
            VHelpInfo1.BorderStyle = BorderStyle.FixedSingle;
            VHelpInfo1.HelpFile = "Accounting";
            VHelpInfo1.HelpPage = "GenerateForeignPayments";
            VHelpInfo1.Location = new Point(416, 104);
            VHelpInfo1.MaximumSize = new Size(26, 26);
            VHelpInfo1.MinimumSize = new Size(26, 26);
            VHelpInfo1.Name = "VHelpInfo1";
            VHelpInfo1.Size = new Size(26, 26);
            VHelpInfo1.TabIndex = 5;
            // 
            // Translator
            // 
            Translator.BackgroundImage = (Image)resources.GetObject("Translator.BackgroundImage");
            Translator.BackgroundImageLayout = ImageLayout.Center;
            Translator.BorderStyle = BorderStyle.FixedSingle;
            Translator.DifferentParent = null;
            Translator.Location = new Point(10, 10);
            Translator.MaximumSize = new Size(26, 26);
            Translator.MinimumSize = new Size(26, 26);
            Translator.Module = "GenerateForeignPayment";
            Translator.Name = "Translator";
            Translator.ParentControl = this;
            Translator.Size = new Size(26, 26);
            Translator.TabIndex = 6;
            // 
            // TVGenerateForeignPaymentForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(992, 567);
            Controls.Add(VHelpInfo1);
            Controls.Add(Translator);
            ID = "VGenerateForeignPaymentForm";
            Location = new Point(109, 113);
            Name = "TVGenerateForeignPaymentForm";
            Text = "Generate Foreign Payments";
            Controls.SetChildIndex(Translator, 0);
            Controls.SetChildIndex(VHelpInfo1, 0);
            Controls.SetChildIndex(ToolbarTranslator, 0);
            Controls.SetChildIndex(ActionList1, 0);
            Controls.SetChildIndex(VPageControlWithoutTabs1, 0);
            VPageControlWithoutTabs1.ResumeLayout(false);
            DetailTabSheet.ResumeLayout(false);
            TabSheet1.ResumeLayout(false);
            TabSheet2.ResumeLayout(false);
            ProtocolTabSheet.ResumeLayout(false);
            PaymentOptionsTntTabSheet.ResumeLayout(false);
            ((ISupportInitialize)ActionList1).EndInit();
            ((ISupportInitialize)ToolbarTranslator).EndInit();
            ((ISupportInitialize)Translator).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
