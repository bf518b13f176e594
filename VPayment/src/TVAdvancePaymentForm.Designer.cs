namespace VPayment
{
    partial class TVAdvancePaymentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
              try {
                if(components != null)
                  components.Dispose();
              } finally { base.Dispose(disposing); }
            }
            else base.Dispose(false);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripItem[] _E_Extra_ExternalAll = null;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVAdvancePaymentForm));
            this.ClientToolBar = new VarCom10.TVToolBar();
            this.BackToolButton = new System.Windows.Forms.ToolStripButton();
            this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewButton = new System.Windows.Forms.ToolStripSplitButton();
            this.SaveButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton7 = new System.Windows.Forms.ToolStripSeparator();
            this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
            this.UpToolButton = new System.Windows.Forms.ToolStripButton();
            this.DownToolButton = new System.Windows.Forms.ToolStripButton();
            this.LastToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ToolButton9 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.StopCallbackToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButton10 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton11 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton12 = new System.Windows.Forms.ToolStripButton();
            this.PrintBACSReportButton = new System.Windows.Forms.ToolStripButton();
            this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
            this.NoticeToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton13 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton8 = new System.Windows.Forms.ToolStripSeparator();
            this.ReportMarginToolButton = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.PaymentDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VAdvancePaymentDetailFrame1 = new VPayment.TVAdvancePaymentDetailFrame();
            this.ListOfSessionsTabSheet = new System.Windows.Forms.TabPage();
            this.VAdvancePaymentSessionListFrame1 = new VPayment.TVAdvancePaymentSessionListFrame();
            this.SessionDetailTabSheet = new System.Windows.Forms.TabPage();
            this.VAdvancePaymentSessionDetailFrame1 = new VPayment.TVAdvancePaymentSessionDetailFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.StopAction = new Burkovsky.Controls.TTntAction();
            this.PostPaymentsAction = new Burkovsky.Controls.TTntAction();
            this.ChequeAction = new Burkovsky.Controls.TTntAction();
            this.BacsAction = new Burkovsky.Controls.TTntAction();
            this.BACSPrintAction = new Burkovsky.Controls.TTntAction();
            this.NoticeAction = new Burkovsky.Controls.TTntAction();
            this.CloseAction = new Burkovsky.Controls.TTntAction();
            this.ReportMarginsAction = new Burkovsky.Controls.TTntAction();
            this.BACSSettlementAdvicePrintAction = new Burkovsky.Controls.TTntAction();
            this.PostPaymentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TestprintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BACSPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BACSSettlementAdviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseSessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportMarginsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Extra = new System.Windows.Forms.ToolStripMenuItem();
            this.N1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FormTranslator = new VarCom10.TVTranslator();
            this.ToolbarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ExtraMenu = new System.Windows.Forms.MenuStrip();
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.PaymentDetailTabSheet.SuspendLayout();
            this.ListOfSessionsTabSheet.SuspendLayout();
            this.SessionDetailTabSheet.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).BeginInit();
            this.ExtraMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // sharedImageList11
            // 
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            // 
            // ClientToolBar
            // 
            this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackToolButton,
            this.DetailToolButton,
            this.ToolButton1,
            this.NewButton,
            this.SaveButton,
            this.DeleteButton,
            this.ToolButton7,
            this.FirstToolButton,
            this.UpToolButton,
            this.DownToolButton,
            this.LastToolButton,
            this.ToolButton2,
            this.FirmaComboBox,
            this.ToolButton9,
            this.ReloadToolButton,
            this.StopCallbackToolButton,
            this.ToolButton3,
            this.ToolButton10,
            this.ToolButton11,
            this.ToolButton12,
            this.PrintBACSReportButton,
            this.PrintButton,
            this.NoticeToolButton,
            this.ToolButton13,
            this.ToolButton8,
            this.ReportMarginToolButton});
            this.ClientToolBar.LicensedButtons = ((System.Collections.Generic.List<string>)(resources.GetObject("ClientToolBar.LicensedButtons")));
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ClientToolBar.Size = new System.Drawing.Size(792, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            // 
            // BackToolButton
            // 
            this.ActionList1.SetAction(this.BackToolButton, null);
            this.BackToolButton.Name = "BackToolButton";
            this.BackToolButton.Size = new System.Drawing.Size(36, 23);
            this.BackToolButton.Text = "Back";
            this.BackToolButton.ToolTipText = "Back";
            // 
            // DetailToolButton
            // 
            this.ActionList1.SetAction(this.DetailToolButton, null);
            this.DetailToolButton.Name = "DetailToolButton";
            this.DetailToolButton.Size = new System.Drawing.Size(41, 23);
            this.DetailToolButton.Text = "Detail";
            this.DetailToolButton.ToolTipText = "Detail";
            // 
            // ToolButton1
            // 
            this.ActionList1.SetAction(this.ToolButton1, null);
            this.ToolButton1.Name = "ToolButton1";
            this.ToolButton1.Size = new System.Drawing.Size(6, 26);
            // 
            // NewButton
            // 
            this.ActionList1.SetAction(this.NewButton, null);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(83, 23);
            this.NewButton.Text = "NewButton";
            // 
            // SaveButton
            // 
            this.ActionList1.SetAction(this.SaveButton, null);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(71, 23);
            this.SaveButton.Text = "SaveButton";
            // 
            // DeleteButton
            // 
            this.ActionList1.SetAction(this.DeleteButton, null);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(80, 23);
            this.DeleteButton.Text = "DeleteButton";
            // 
            // ToolButton7
            // 
            this.ActionList1.SetAction(this.ToolButton7, null);
            this.ToolButton7.Name = "ToolButton7";
            this.ToolButton7.Size = new System.Drawing.Size(6, 26);
            // 
            // FirstToolButton
            // 
            this.ActionList1.SetAction(this.FirstToolButton, null);
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
            this.FirstToolButton.Text = "First";
            this.FirstToolButton.ToolTipText = "First";
            // 
            // UpToolButton
            // 
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(56, 23);
            this.UpToolButton.Text = "Previous";
            this.UpToolButton.ToolTipText = "Previous";
            // 
            // DownToolButton
            // 
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(35, 23);
            this.DownToolButton.Text = "Next";
            this.DownToolButton.ToolTipText = "Next";
            // 
            // LastToolButton
            // 
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(32, 23);
            this.LastToolButton.Text = "Last";
            this.LastToolButton.ToolTipText = "Last";
            // 
            // ToolButton2
            // 
            this.ActionList1.SetAction(this.ToolButton2, null);
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new System.Drawing.Size(6, 26);
            // 
            // FirmaComboBox
            // 
            this.ActionList1.SetAction(this.FirmaComboBox, null);
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(121, 23);
            // 
            // ToolButton9
            // 
            this.ActionList1.SetAction(this.ToolButton9, null);
            this.ToolButton9.Name = "ToolButton9";
            this.ToolButton9.Size = new System.Drawing.Size(6, 26);
            // 
            // ReloadToolButton
            // 
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(47, 23);
            this.ReloadToolButton.Text = "Reload";
            this.ReloadToolButton.ToolTipText = "Reload";
            // 
            // StopCallbackToolButton
            // 
            this.ActionList1.SetAction(this.StopCallbackToolButton, this.StopAction);
            this.StopCallbackToolButton.Image = ((System.Drawing.Image)(resources.GetObject("StopCallbackToolButton.Image")));
            this.StopCallbackToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.StopCallbackToolButton.Name = "StopCallbackToolButton";
            this.StopCallbackToolButton.Size = new System.Drawing.Size(51, 23);
            this.StopCallbackToolButton.Text = "Stop";
            this.StopCallbackToolButton.ToolTipText = " Stop Fetching Advance Payment Data";
            // 
            // ToolButton3
            // 
            this.ActionList1.SetAction(this.ToolButton3, null);
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new System.Drawing.Size(6, 26);
            // 
            // ToolButton10
            // 
            this.ActionList1.SetAction(this.ToolButton10, this.PostPaymentsAction);
            this.ToolButton10.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton10.Image")));
            this.ToolButton10.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton10.Name = "ToolButton10";
            this.ToolButton10.Size = new System.Drawing.Size(105, 20);
            this.ToolButton10.Text = "Post Payments";
            this.ToolButton10.ToolTipText = "Post Payments";
            // 
            // ToolButton11
            // 
            this.ActionList1.SetAction(this.ToolButton11, this.ChequeAction);
            this.ToolButton11.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton11.Image")));
            this.ToolButton11.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton11.Name = "ToolButton11";
            this.ToolButton11.Size = new System.Drawing.Size(68, 20);
            this.ToolButton11.Text = "Cheque";
            this.ToolButton11.ToolTipText = "Print Cheque";
            // 
            // ToolButton12
            // 
            this.ActionList1.SetAction(this.ToolButton12, this.BacsAction);
            this.ToolButton12.Enabled = false;
            this.ToolButton12.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton12.Image")));
            this.ToolButton12.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton12.Name = "ToolButton12";
            this.ToolButton12.Size = new System.Drawing.Size(56, 20);
            this.ToolButton12.Text = "BACS";
            this.ToolButton12.ToolTipText = "BACS";
            // 
            // PrintBACSReportButton
            // 
            this.ActionList1.SetAction(this.PrintBACSReportButton, this.BACSPrintAction);
            this.PrintBACSReportButton.Enabled = false;
            this.PrintBACSReportButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintBACSReportButton.Image")));
            this.PrintBACSReportButton.ImageTransparentColor = System.Drawing.Color.White;
            this.PrintBACSReportButton.Name = "PrintBACSReportButton";
            this.PrintBACSReportButton.Size = new System.Drawing.Size(116, 20);
            this.PrintBACSReportButton.Text = "BACSPrintAction";
            this.PrintBACSReportButton.ToolTipText = "Print BACS Report";
            // 
            // PrintButton
            // 
            this.ActionList1.SetAction(this.PrintButton, null);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(84, 19);
            this.PrintButton.Text = "PrintButton";
            // 
            // NoticeToolButton
            // 
            this.ActionList1.SetAction(this.NoticeToolButton, this.NoticeAction);
            this.NoticeToolButton.Image = ((System.Drawing.Image)(resources.GetObject("NoticeToolButton.Image")));
            this.NoticeToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.NoticeToolButton.Name = "NoticeToolButton";
            this.NoticeToolButton.Size = new System.Drawing.Size(62, 20);
            this.NoticeToolButton.Text = "Notice";
            this.NoticeToolButton.ToolTipText = "Notice";
            // 
            // ToolButton13
            // 
            this.ActionList1.SetAction(this.ToolButton13, this.CloseAction);
            this.ToolButton13.Image = ((System.Drawing.Image)(resources.GetObject("ToolButton13.Image")));
            this.ToolButton13.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton13.Name = "ToolButton13";
            this.ToolButton13.Size = new System.Drawing.Size(130, 20);
            this.ToolButton13.Text = "Set Session to Done";
            this.ToolButton13.ToolTipText = "Set Session to Done";
            // 
            // ToolButton8
            // 
            this.ActionList1.SetAction(this.ToolButton8, null);
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new System.Drawing.Size(6, 6);
            // 
            // ReportMarginToolButton
            // 
            this.ActionList1.SetAction(this.ReportMarginToolButton, this.ReportMarginsAction);
            this.ReportMarginToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ReportMarginToolButton.Image")));
            this.ReportMarginToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ReportMarginToolButton.Name = "ReportMarginToolButton";
            this.ReportMarginToolButton.Size = new System.Drawing.Size(140, 20);
            this.ReportMarginToolButton.Text = "ReportMarginsAction";
            this.ReportMarginToolButton.ToolTipText = "Cheque Margins";
            // 
            // VPageControlWithoutTabs1
            // 
            this.VPageControlWithoutTabs1.ActivePage = this.PaymentDetailTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 2;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListOfSessionsTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.SessionDetailTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.PaymentDetailTabSheet);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(792, 392);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // PaymentDetailTabSheet
            // 
            this.ActionList1.SetAction(this.PaymentDetailTabSheet, null);
            this.PaymentDetailTabSheet.Controls.Add(this.VAdvancePaymentDetailFrame1);
            this.PaymentDetailTabSheet.ImageIndex = 1;
            this.PaymentDetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.PaymentDetailTabSheet.Name = "PaymentDetailTabSheet";
            this.PaymentDetailTabSheet.Size = new System.Drawing.Size(784, 366);
            this.PaymentDetailTabSheet.TabIndex = 2;
            // 
            // VAdvancePaymentDetailFrame1
            // 
            this.VAdvancePaymentDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VAdvancePaymentDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VAdvancePaymentDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VAdvancePaymentDetailFrame1.Name = "VAdvancePaymentDetailFrame1";
            this.VAdvancePaymentDetailFrame1.Size = new System.Drawing.Size(784, 366);
            this.VAdvancePaymentDetailFrame1.TabIndex = 0;
            // 
            // ListOfSessionsTabSheet
            // 
            this.ActionList1.SetAction(this.ListOfSessionsTabSheet, null);
            this.ListOfSessionsTabSheet.Controls.Add(this.VAdvancePaymentSessionListFrame1);
            this.ListOfSessionsTabSheet.ImageIndex = 3;
            this.ListOfSessionsTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListOfSessionsTabSheet.Name = "ListOfSessionsTabSheet";
            this.ListOfSessionsTabSheet.Size = new System.Drawing.Size(784, 366);
            this.ListOfSessionsTabSheet.TabIndex = 0;
            // 
            // VAdvancePaymentSessionListFrame1
            // 
            this.VAdvancePaymentSessionListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VAdvancePaymentSessionListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VAdvancePaymentSessionListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VAdvancePaymentSessionListFrame1.Name = "VAdvancePaymentSessionListFrame1";
            this.VAdvancePaymentSessionListFrame1.Size = new System.Drawing.Size(784, 366);
            this.VAdvancePaymentSessionListFrame1.TabIndex = 0;
            // 
            // SessionDetailTabSheet
            // 
            this.ActionList1.SetAction(this.SessionDetailTabSheet, null);
            this.SessionDetailTabSheet.Controls.Add(this.VAdvancePaymentSessionDetailFrame1);
            this.SessionDetailTabSheet.ImageIndex = 1;
            this.SessionDetailTabSheet.Location = new System.Drawing.Point(4, 22);
            this.SessionDetailTabSheet.Name = "SessionDetailTabSheet";
            this.SessionDetailTabSheet.Size = new System.Drawing.Size(784, 366);
            this.SessionDetailTabSheet.TabIndex = 1;
            // 
            // VAdvancePaymentSessionDetailFrame1
            // 
            this.VAdvancePaymentSessionDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VAdvancePaymentSessionDetailFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VAdvancePaymentSessionDetailFrame1.Location = new System.Drawing.Point(0, 0);
            this.VAdvancePaymentSessionDetailFrame1.Name = "VAdvancePaymentSessionDetailFrame1";
            this.VAdvancePaymentSessionDetailFrame1.Size = new System.Drawing.Size(784, 366);
            this.VAdvancePaymentSessionDetailFrame1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(345, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(345, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            this.BoStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.BoStatusBar.Location = new System.Drawing.Point(0, 418);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(792, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.StopAction);
            this.ActionList1.Actions.Add(this.PostPaymentsAction);
            this.ActionList1.Actions.Add(this.ChequeAction);
            this.ActionList1.Actions.Add(this.BacsAction);
            this.ActionList1.Actions.Add(this.BACSPrintAction);
            this.ActionList1.Actions.Add(this.NoticeAction);
            this.ActionList1.Actions.Add(this.CloseAction);
            this.ActionList1.Actions.Add(this.ReportMarginsAction);
            this.ActionList1.Actions.Add(this.ReportMarginsAction);
            this.ActionList1.Actions.Add(this.CloseAction);
            this.ActionList1.Actions.Add(this.BACSSettlementAdvicePrintAction);
            this.ActionList1.Actions.Add(this.BACSPrintAction);
            this.ActionList1.Actions.Add(this.BacsAction);
            this.ActionList1.Actions.Add(this.ChequeAction);
            this.ActionList1.Actions.Add(this.PostPaymentsAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(316, 4);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // StopAction
            // 
            this.StopAction.Category = "";
            this.StopAction.Checked = false;
            this.StopAction.ID = "StopAction";
            this.StopAction.ImageIndex = 42;
            this.StopAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.StopAction.Text = "Stop";
            this.StopAction.ToolTipText = " Stop Fetching Advance Payment Data";
            this.StopAction.Execute += new System.EventHandler(this.StopActionExecute);
            // 
            // PostPaymentsAction
            // 
            this.PostPaymentsAction.Category = "";
            this.PostPaymentsAction.Checked = false;
            this.PostPaymentsAction.ID = "PostPaymentsAction";
            this.PostPaymentsAction.ImageIndex = 92;
            this.PostPaymentsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.PostPaymentsAction.Text = "Post Payments";
            this.PostPaymentsAction.ToolTipText = "Post Payments";
            this.PostPaymentsAction.Execute += new System.EventHandler(this.PostPaymentsActionExecute);
            // 
            // ChequeAction
            // 
            this.ChequeAction.Category = "";
            this.ChequeAction.Checked = false;
            this.ChequeAction.ID = "ChequeAction";
            this.ChequeAction.ImageIndex = 11;
            this.ChequeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ChequeAction.Text = "Cheque";
            this.ChequeAction.ToolTipText = "Print Cheque";
            this.ChequeAction.Execute += new System.EventHandler(this.ChequeActionExecute);
            // 
            // BacsAction
            // 
            this.BacsAction.Category = "";
            this.BacsAction.Checked = false;
            this.BacsAction.Enabled = false;
            this.BacsAction.ID = "BacsAction";
            this.BacsAction.ImageIndex = 95;
            this.BacsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BacsAction.Text = "BACS";
            this.BacsAction.ToolTipText = "BACS";
            this.BacsAction.Execute += new System.EventHandler(this.BacsActionExecute);
            // 
            // BACSPrintAction
            // 
            this.BACSPrintAction.Category = "";
            this.BACSPrintAction.Checked = false;
            this.BACSPrintAction.Enabled = false;
            this.BACSPrintAction.ID = "BACSPrintAction";
            this.BACSPrintAction.ImageIndex = 76;
            this.BACSPrintAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BACSPrintAction.Text = "BACSPrintAction";
            this.BACSPrintAction.ToolTipText = "Print BACS Report";
            this.BACSPrintAction.Execute += new System.EventHandler(this.BACSPrintActionExecute);
            // 
            // NoticeAction
            // 
            this.NoticeAction.Category = "";
            this.NoticeAction.Checked = false;
            this.NoticeAction.ID = "NoticeAction";
            this.NoticeAction.ImageIndex = 108;
            this.NoticeAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NoticeAction.Text = "Notice";
            this.NoticeAction.ToolTipText = "Notice";
            this.NoticeAction.Execute += new System.EventHandler(this.NoticeActionExecute);
            // 
            // CloseAction
            // 
            this.CloseAction.Category = "";
            this.CloseAction.Checked = false;
            this.CloseAction.ID = "CloseAction";
            this.CloseAction.ImageIndex = 75;
            this.CloseAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseAction.Text = "Set Session to Done";
            this.CloseAction.ToolTipText = "Set Session to Done";
            this.CloseAction.Execute += new System.EventHandler(this.CloseActionExecute);
            // 
            // ReportMarginsAction
            // 
            this.ReportMarginsAction.Category = "";
            this.ReportMarginsAction.Checked = false;
            this.ReportMarginsAction.ID = "ReportMarginsAction";
            this.ReportMarginsAction.ImageIndex = 77;
            this.ReportMarginsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ReportMarginsAction.Text = "ReportMarginsAction";
            this.ReportMarginsAction.ToolTipText = "Cheque Margins";
            this.ReportMarginsAction.Execute += new System.EventHandler(this.ReportMarginsActionExecute);
            // 
            // BACSSettlementAdvicePrintAction
            // 
            this.BACSSettlementAdvicePrintAction.Category = "";
            this.BACSSettlementAdvicePrintAction.Checked = false;
            this.BACSSettlementAdvicePrintAction.Enabled = false;
            this.BACSSettlementAdvicePrintAction.ID = "BACSSettlementAdvicePrintAction";
            this.BACSSettlementAdvicePrintAction.ImageIndex = 104;
            this.BACSSettlementAdvicePrintAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BACSSettlementAdvicePrintAction.Text = "BACSSettlementAdvicePrintAction";
            this.BACSSettlementAdvicePrintAction.ToolTipText = "Print BACS Settlement Advice";
            this.BACSSettlementAdvicePrintAction.Execute += new System.EventHandler(this.BACSSettlementAdvicePrintActionExecute);
            // 
            // PostPaymentsMenuItem
            // 
            this.ActionList1.SetAction(this.PostPaymentsMenuItem, this.PostPaymentsAction);
            this.PostPaymentsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PostPaymentsMenuItem.Image")));
            this.PostPaymentsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.PostPaymentsMenuItem.Name = "PostPaymentsMenuItem";
            this.PostPaymentsMenuItem.Size = new System.Drawing.Size(256, 22);
            this.PostPaymentsMenuItem.Text = "Post Payments";
            this.PostPaymentsMenuItem.ToolTipText = "Post Payments";
            // 
            // TestprintMenuItem
            // 
            this.ActionList1.SetAction(this.TestprintMenuItem, this.ChequeAction);
            this.TestprintMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("TestprintMenuItem.Image")));
            this.TestprintMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.TestprintMenuItem.Name = "TestprintMenuItem";
            this.TestprintMenuItem.Size = new System.Drawing.Size(256, 22);
            this.TestprintMenuItem.Text = "Cheque";
            this.TestprintMenuItem.ToolTipText = "Print Cheque";
            // 
            // PreviewMenuItem
            // 
            this.ActionList1.SetAction(this.PreviewMenuItem, this.BacsAction);
            this.PreviewMenuItem.Enabled = false;
            this.PreviewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PreviewMenuItem.Image")));
            this.PreviewMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.PreviewMenuItem.Name = "PreviewMenuItem";
            this.PreviewMenuItem.Size = new System.Drawing.Size(256, 22);
            this.PreviewMenuItem.Text = "BACS";
            this.PreviewMenuItem.ToolTipText = "BACS";
            // 
            // BACSPrintMenuItem
            // 
            this.ActionList1.SetAction(this.BACSPrintMenuItem, this.BACSPrintAction);
            this.BACSPrintMenuItem.Enabled = false;
            this.BACSPrintMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BACSPrintMenuItem.Image")));
            this.BACSPrintMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.BACSPrintMenuItem.Name = "BACSPrintMenuItem";
            this.BACSPrintMenuItem.Size = new System.Drawing.Size(256, 22);
            this.BACSPrintMenuItem.Text = "BACSPrintAction";
            this.BACSPrintMenuItem.ToolTipText = "Print BACS Report";
            // 
            // BACSSettlementAdviceMenuItem
            // 
            this.ActionList1.SetAction(this.BACSSettlementAdviceMenuItem, this.BACSSettlementAdvicePrintAction);
            this.BACSSettlementAdviceMenuItem.Enabled = false;
            this.BACSSettlementAdviceMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BACSSettlementAdviceMenuItem.Image")));
            this.BACSSettlementAdviceMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.BACSSettlementAdviceMenuItem.Name = "BACSSettlementAdviceMenuItem";
            this.BACSSettlementAdviceMenuItem.Size = new System.Drawing.Size(256, 22);
            this.BACSSettlementAdviceMenuItem.Text = "BACSSettlementAdvicePrintAction";
            this.BACSSettlementAdviceMenuItem.ToolTipText = "Print BACS Settlement Advice";
            // 
            // CloseSessionMenuItem
            // 
            this.ActionList1.SetAction(this.CloseSessionMenuItem, this.CloseAction);
            this.CloseSessionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CloseSessionMenuItem.Image")));
            this.CloseSessionMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.CloseSessionMenuItem.Name = "CloseSessionMenuItem";
            this.CloseSessionMenuItem.Size = new System.Drawing.Size(256, 22);
            this.CloseSessionMenuItem.Text = "Set Session to Done";
            this.CloseSessionMenuItem.ToolTipText = "Set Session to Done";
            // 
            // ReportMarginsMenuItem
            // 
            this.ActionList1.SetAction(this.ReportMarginsMenuItem, this.ReportMarginsAction);
            this.ReportMarginsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ReportMarginsMenuItem.Image")));
            this.ReportMarginsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.ReportMarginsMenuItem.Name = "ReportMarginsMenuItem";
            this.ReportMarginsMenuItem.Size = new System.Drawing.Size(256, 22);
            this.ReportMarginsMenuItem.Text = "ReportMarginsAction";
            this.ReportMarginsMenuItem.ToolTipText = "Cheque Margins";
            // 
            // Extra
            // 
            this.ActionList1.SetAction(this.Extra, null);
            _E_Extra_ExternalAll = new System.Windows.Forms.ToolStripItem[] {
            this.PostPaymentsMenuItem,
            this.TestprintMenuItem,
            this.PreviewMenuItem,
            this.BACSPrintMenuItem,
            this.BACSSettlementAdviceMenuItem,
            this.CloseSessionMenuItem,
            this.N1,
            this.ReportMarginsMenuItem};
            this.Extra.DropDownItems.AddRange(_E_Extra_ExternalAll);
            this.Extra.Name = "Extra";
            this.Extra.Size = new System.Drawing.Size(44, 20);
            this.Extra.Text = "E&xtra";
            // 
            // N1
            // 
            this.ActionList1.SetAction(this.N1, null);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(256, 22);
            this.N1.Text = "-";
            // 
            // FormTranslator
            // 
            this.FormTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormTranslator.BackgroundImage")));
            this.FormTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormTranslator.DifferentParent = null;
            this.FormTranslator.Location = new System.Drawing.Point(10, 10);
            this.FormTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormTranslator.Module = "AdvancePayment";
            this.FormTranslator.Name = "FormTranslator";
            this.FormTranslator.ParentControl = this;
            this.FormTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormTranslator.TabIndex = 4;
            // 
            // ToolbarTranslator
            // 
            this.ToolbarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolbarTranslator.BackgroundImage")));
            this.ToolbarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolbarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolbarTranslator.DifferentParent = "toolbar";
            this.ToolbarTranslator.Location = new System.Drawing.Point(30, 10);
            this.ToolbarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.Module = "base";
            this.ToolbarTranslator.Name = "ToolbarTranslator";
            this.ToolbarTranslator.ParentControl = this.ClientToolBar;
            this.ToolbarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolbarTranslator.TabIndex = 5;
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "Accounting";
            this.VHelpInfo1.HelpPage = "SinglePayments";
            this.VHelpInfo1.Location = new System.Drawing.Point(716, 36);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // ExtraMenu
            // 
            this.ExtraMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Extra});
            this.ExtraMenu.Location = new System.Drawing.Point(16, 88);
            this.ExtraMenu.Name = "ExtraMenu";
            this.ExtraMenu.Size = new System.Drawing.Size(200, 24);
            this.ExtraMenu.TabIndex = 0;
            this.ExtraMenu.Visible = false;
            // 
            // TVAdvancePaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(792, 442);
            this.Controls.Add(this.ExtraMenu);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormTranslator);
            this.Controls.Add(this.ToolbarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VAdvancePaymentForm";
            this.Location = new System.Drawing.Point(190, 155);
            this.Name = "TVAdvancePaymentForm";
            this.ShowInTaskbar = false;
            this.Tag = "1000";
            this.Text = "Advance Payment";
            this.Load += new System.EventHandler(this.TVAdvancePaymentForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.PaymentDetailTabSheet.ResumeLayout(false);
            this.ListOfSessionsTabSheet.ResumeLayout(false);
            this.SessionDetailTabSheet.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarTranslator)).EndInit();
            this.ExtraMenu.ResumeLayout(false);
            this.ExtraMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        public VarCom10.TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton BackToolButton;
		public System.Windows.Forms.ToolStripButton DetailToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton1;
		public System.Windows.Forms.ToolStripSplitButton NewButton;
		public System.Windows.Forms.ToolStripButton SaveButton;
		public System.Windows.Forms.ToolStripButton DeleteButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton7;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public System.Windows.Forms.ToolStripSeparator ToolButton2;
        public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripSeparator ToolButton9;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripButton StopCallbackToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton3;
        public System.Windows.Forms.ToolStripButton ToolButton10;
        public System.Windows.Forms.ToolStripButton ToolButton11;
        public System.Windows.Forms.ToolStripButton ToolButton12;
        public System.Windows.Forms.ToolStripButton PrintBACSReportButton;
		public System.Windows.Forms.ToolStripSplitButton PrintButton;
		public System.Windows.Forms.ToolStripButton NoticeToolButton;
		public System.Windows.Forms.ToolStripButton ToolButton13;
		public System.Windows.Forms.ToolStripSeparator ToolButton8;
        public System.Windows.Forms.ToolStripButton ReportMarginToolButton;
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListOfSessionsTabSheet;
        public TVAdvancePaymentSessionListFrame VAdvancePaymentSessionListFrame1;
        public System.Windows.Forms.TabPage SessionDetailTabSheet;
        public TVAdvancePaymentSessionDetailFrame VAdvancePaymentSessionDetailFrame1;
		public System.Windows.Forms.TabPage PaymentDetailTabSheet;
		public TVAdvancePaymentDetailFrame VAdvancePaymentDetailFrame1;
		public System.Windows.Forms.StatusStrip BoStatusBar;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction StopAction;
        public Burkovsky.Controls.TTntAction PostPaymentsAction;
        public Burkovsky.Controls.TTntAction ChequeAction;
        public Burkovsky.Controls.TTntAction BacsAction;
        public Burkovsky.Controls.TTntAction CloseAction;
        public Burkovsky.Controls.TTntAction BACSPrintAction;
        public Burkovsky.Controls.TTntAction BACSSettlementAdvicePrintAction;
        public Burkovsky.Controls.TTntAction ReportMarginsAction;
        public Burkovsky.Controls.TTntAction NoticeAction;
        public VarCom10.TVTranslator FormTranslator;
        public VarCom10.TVTranslator ToolbarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.MenuStrip ExtraMenu;
        public System.Windows.Forms.ToolStripMenuItem Extra;
        public System.Windows.Forms.ToolStripMenuItem PostPaymentsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem TestprintMenuItem;
        public System.Windows.Forms.ToolStripMenuItem PreviewMenuItem;
        public System.Windows.Forms.ToolStripMenuItem BACSPrintMenuItem;
        public System.Windows.Forms.ToolStripMenuItem BACSSettlementAdviceMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CloseSessionMenuItem;
        public System.Windows.Forms.ToolStripMenuItem N1;
        public System.Windows.Forms.ToolStripMenuItem ReportMarginsMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private VarCom10.SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
    }
}
