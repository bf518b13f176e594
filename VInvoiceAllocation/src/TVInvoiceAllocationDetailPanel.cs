/*
 * A Windows Forms user control that builds the invoice allocation detail screen and hands user
 * actions to a separate state object. The header shows account code, address, balance, transaction
 * date and financial year, corporate account and mode of payment. The second row shows the
 * not-done flag, allocation balance, settlement amount and adjustment check box. The tab pages
 * hold original-currency, base-currency, adjustment and note views. Behaviour lives in an
 * InvoiceAllocationDetailState kept in mState. Except for the empty period-change handler, each
 * event handler forwards to that state and does nothing while mState is null.
 */
namespace VInvoiceAllocation
    {
        using System;
        using System.ComponentModel;
        using System.Drawing;
        using System.Windows.Forms;
        using System.Runtime.InteropServices;
        using Burkovsky.Controls;
        using ForwardSoftware.Windows.Forms;
        using VarCom10;
        using VFrameworkComponents;
        using NomledgerComponents;
    
        /// <summary>
        /// Summary description for TVInvoiceAllocationDetailPanel.
        /// </summary>
        public class TVInvoiceAllocationDetailPanel : UserControl
        {
            public VarCom10.TVPanel UpperPanel;
            public VarCom10.TVPanel Panel1;
            public VarCom10.TVLabel CustomCodeLabel;
            public VarCom10.TVLabel CustomerBalanceLabel;
            public VarCom10.TVLabel PAAssoLabel;
            public VarCom10.TVEdit CustomerCodeStaticText;
            public VFrameworkComponents.TVCurrencyAmountPanel AccountBalanceCurrencyPanel;
            public NomledgerComponents.TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
            public VarCom10.TVEditPanel ShortAddressEditPanel;
            public VarCom10.TVComboBox PAAssoComboBox;
            public VarCom10.TVPanel Panel2;
            public VarCom10.TVLabel UnfinishedLabel;
            public VarCom10.TVLabel OIBalanceLabel;
            public VarCom10.TVLabel AdjustmentLabel;
            public VarCom10.TVLabel SettlementAmountVLabel;
            public VarCom10.TVCheckBox UnfinishedCheckBox;
            public VFrameworkComponents.TVCurrencyAmountPanel OIBalancePanel;
            public VarCom10.TVCheckBox AdjustmentVCheckBox;
            public VFrameworkComponents.TVCurrencyAmountPanel SettlementAmountVCurrencyAmountPanel;
            public VarCom10.TVPageControl PageControl1;
            public System.Windows.Forms.TabPage ForeignCurrencyTabSheet;
            public VarCom10.TVPanel FRUpperPanel;
            public VInvoiceAllocation.TVForeignCurrencyPRListFrame VForeignCurrencyPRListFrame1;
            public VInvoiceAllocation.TVForeignCurrencyOIListFrame VForeignCurrencyOIListFrame1;
            public System.Windows.Forms.TabPage BaseCurrencyTabSheet;
            public VarCom10.TVPanel BSUpperPanel;
            public VInvoiceAllocation.TVBaseCurrencyPRListFrame VBaseCurrencyPRListFrame1;
            public System.Windows.Forms.TabPage AdjustmentsTabSheet;
            public VInvoiceAllocation.TVAdjustmentsListFrame VAdjustmentsListFrame1;
            public System.Windows.Forms.TabPage TabSheet1;
            public VarCom10.TVMemo OpenItemDetailNoteMemo;
            public VarCom10.TVHelpInfo VHelpInfo1;
            public VarCom10.TVTranslator VTranslator1;
            public VarCom10.TTntActionList ActionList1;
            public Burkovsky.Controls.TTntAction CallArchiveAction;
            public Burkovsky.Controls.TTntAction ActionCallNativeArchive;
            private VarCom10.TTntActionList tvTntActionList1;
            private VarCom10.TVPanel tvPanel1;
            public VInvoiceAllocation.TVBaseCurrencyOIListFrame VBaseCurrencyOIListFrame1;
            public VarCom10.TVLabel ModeOfPayment_VLabel;
            private System.ComponentModel.IContainer components;
            // inserted by designer
            protected internal System.Windows.Forms.ImageList BaseImageListSmall;
            private VarCom10.SharedImageList1 sharedImageList11;
            public VarCom10.TVLabel WithSubAccountsVLabel;
            public VarCom10.TVCheckBox WithSubAccountsVCheckBox;
            public VarCom10.TVEdit ModeOfPayment_VEdit;
            /// <summary>
            /// Null from construction until SetState runs. Every handler checks it first, so events
            /// raised during designer setup or before a state is attached are ignored.
            /// </summary>
            protected InvoiceAllocationDetailState mState;
    
            public TVInvoiceAllocationDetailPanel()
            {
                InitializeComponent();
                // Runs after InitializeComponent, so by the time it is called the page control
                // already holds its four tab pages and has its first page active.
                PageControl1.InitializeOriginalState();
            }
    
            /// <summary>
            /// Sets the state.
            /// </summary>
            /// <param name="state">The state.</param>
            public void SetState(InvoiceAllocationDetailState state)
            {
                // Attaching the state is what turns on all event forwarding. Passing null switches
                // the handlers back to doing nothing.
                mState = state;
            }

            /// <summary>
            /// Builds a new state bound to this panel, the controller and the data source, but does
            /// not store it. The caller must still pass the result to SetState, or the panel's
            /// events stay inert.
            /// </summary>
            public InvoiceAllocationDetailState GetInvoiceAllocationDetailState(VDocumentController controller, DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> dataSource, bool enableDialogs)
            {
                InvoiceAllocationDetailState s = new InvoiceAllocationDetailState(this, controller, dataSource, enableDialogs);
                return s;
            }
    
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
            {
                // The components container owns the action lists, the help info and the shared
                // image list created with it, so disposing it releases them together with this
                // control.
                if( disposing )
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
    
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceAllocationDetailPanel));
                this.UpperPanel = new VarCom10.TVPanel();
                this.Panel2 = new VarCom10.TVPanel();
                this.UnfinishedLabel = new VarCom10.TVLabel();
                this.UnfinishedCheckBox = new VarCom10.TVCheckBox();
                this.OIBalanceLabel = new VarCom10.TVLabel();
                this.AdjustmentLabel = new VarCom10.TVLabel();
                this.AdjustmentVCheckBox = new VarCom10.TVCheckBox();
                this.SettlementAmountVLabel = new VarCom10.TVLabel();
                this.OIBalancePanel = new VFrameworkComponents.TVCurrencyAmountPanel();
                this.SettlementAmountVCurrencyAmountPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
                this.Panel1 = new VarCom10.TVPanel();
                this.WithSubAccountsVLabel = new VarCom10.TVLabel();
                this.WithSubAccountsVCheckBox = new VarCom10.TVCheckBox();
                this.ModeOfPayment_VLabel = new VarCom10.TVLabel();
                this.ModeOfPayment_VEdit = new VarCom10.TVEdit();
                this.CustomCodeLabel = new VarCom10.TVLabel();
                this.CustomerBalanceLabel = new VarCom10.TVLabel();
                this.CustomerCodeStaticText = new VarCom10.TVEdit();
                this.PAAssoLabel = new VarCom10.TVLabel();
                this.AccountBalanceCurrencyPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
                this.VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
                this.ShortAddressEditPanel = new VarCom10.TVEditPanel();
                this.PAAssoComboBox = new VarCom10.TVComboBox();
                this.PageControl1 = new VarCom10.TVPageControl();
                this.ForeignCurrencyTabSheet = new System.Windows.Forms.TabPage();
                this.VForeignCurrencyOIListFrame1 = new VInvoiceAllocation.TVForeignCurrencyOIListFrame();
                this.FRUpperPanel = new VarCom10.TVPanel();
                this.VForeignCurrencyPRListFrame1 = new VInvoiceAllocation.TVForeignCurrencyPRListFrame();
                this.BaseCurrencyTabSheet = new System.Windows.Forms.TabPage();
                this.tvPanel1 = new VarCom10.TVPanel();
                this.VBaseCurrencyOIListFrame1 = new VInvoiceAllocation.TVBaseCurrencyOIListFrame();
                this.tvTntActionList1 = new VarCom10.TTntActionList(this.components);
                this.BSUpperPanel = new VarCom10.TVPanel();
                this.VBaseCurrencyPRListFrame1 = new VInvoiceAllocation.TVBaseCurrencyPRListFrame();
                this.AdjustmentsTabSheet = new System.Windows.Forms.TabPage();
                this.VAdjustmentsListFrame1 = new VInvoiceAllocation.TVAdjustmentsListFrame();
                this.TabSheet1 = new System.Windows.Forms.TabPage();
                this.OpenItemDetailNoteMemo = new VarCom10.TVMemo();
                this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
                this.VTranslator1 = new VarCom10.TVTranslator();
                this.ActionList1 = new VarCom10.TTntActionList(this.components);
                this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
                this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
                this.CallArchiveAction = new Burkovsky.Controls.TTntAction();
                this.ActionCallNativeArchive = new Burkovsky.Controls.TTntAction();
                this.UpperPanel.SuspendLayout();
                this.Panel2.SuspendLayout();
                this.Panel1.SuspendLayout();
                this.PageControl1.SuspendLayout();
                this.ForeignCurrencyTabSheet.SuspendLayout();
                this.FRUpperPanel.SuspendLayout();
                this.BaseCurrencyTabSheet.SuspendLayout();
                this.tvPanel1.SuspendLayout();
                this.VBaseCurrencyOIListFrame1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.tvTntActionList1)).BeginInit();
                this.BSUpperPanel.SuspendLayout();
                this.AdjustmentsTabSheet.SuspendLayout();
                this.TabSheet1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
                this.SuspendLayout();
                // 
                // UpperPanel
                // 
                this.ActionList1.SetAction(this.UpperPanel, null);
                this.tvTntActionList1.SetAction(this.UpperPanel, null);
                this.UpperPanel.Controls.Add(this.Panel2);
                this.UpperPanel.Controls.Add(this.Panel1);
                this.UpperPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.UpperPanel.Location = new System.Drawing.Point(0, 0);
                this.UpperPanel.Name = "UpperPanel";
                this.UpperPanel.Padding = new System.Windows.Forms.Padding(2);
                this.UpperPanel.ShouldTranslate = true;
                this.UpperPanel.Size = new System.Drawing.Size(1030, 130);
                this.UpperPanel.TabIndex = 1;
                this.UpperPanel.Text = null;
                // 
                // Panel2
                // 
                this.ActionList1.SetAction(this.Panel2, null);
                this.tvTntActionList1.SetAction(this.Panel2, null);
                this.Panel2.Controls.Add(this.UnfinishedLabel);
                this.Panel2.Controls.Add(this.OIBalanceLabel);
                this.Panel2.Controls.Add(this.AdjustmentLabel);
                this.Panel2.Controls.Add(this.SettlementAmountVLabel);
                this.Panel2.Controls.Add(this.UnfinishedCheckBox);
                this.Panel2.Controls.Add(this.OIBalancePanel);
                this.Panel2.Controls.Add(this.AdjustmentVCheckBox);
                this.Panel2.Controls.Add(this.SettlementAmountVCurrencyAmountPanel);
                this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Panel2.Location = new System.Drawing.Point(2, 81);
                this.Panel2.Name = "Panel2";
                this.Panel2.Padding = new System.Windows.Forms.Padding(2);
                this.Panel2.ShouldTranslate = true;
                this.Panel2.Size = new System.Drawing.Size(1026, 47);
                this.Panel2.TabIndex = 1;
                this.Panel2.Text = null;
                // 
                // UnfinishedLabel
                // 
                this.UnfinishedLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.UnfinishedLabel.AutoTruncate = false;
                this.UnfinishedLabel.BackColor = System.Drawing.Color.Transparent;
                this.UnfinishedLabel.CheckBox = this.UnfinishedCheckBox;
                this.UnfinishedLabel.FocusControl = null;
                this.UnfinishedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.UnfinishedLabel.Location = new System.Drawing.Point(73, 4);
                this.UnfinishedLabel.Margin = new System.Windows.Forms.Padding(0);
                this.UnfinishedLabel.Name = "UnfinishedLabel";
                this.UnfinishedLabel.Size = new System.Drawing.Size(50, 18);
                this.UnfinishedLabel.TabIndex = 1;
                this.UnfinishedLabel.Text = "Not done";
                this.UnfinishedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.UnfinishedLabel.UseCompatibleTextRendering = true;
                // 
                // UnfinishedCheckBox
                // 
                this.tvTntActionList1.SetAction(this.UnfinishedCheckBox, null);
                this.ActionList1.SetAction(this.UnfinishedCheckBox, null);
                this.UnfinishedCheckBox.Location = new System.Drawing.Point(129, 5);
                this.UnfinishedCheckBox.Name = "UnfinishedCheckBox";
                this.UnfinishedCheckBox.Size = new System.Drawing.Size(17, 17);
                this.UnfinishedCheckBox.TabIndex = 0;
                this.UnfinishedCheckBox.VLabel = this.UnfinishedLabel;
                this.UnfinishedCheckBox.Click += new System.EventHandler(this.UnfinishedCheckBoxClick);
                // 
                // OIBalanceLabel
                // 
                this.OIBalanceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.OIBalanceLabel.AutoTruncate = false;
                this.OIBalanceLabel.BackColor = System.Drawing.Color.Transparent;
                this.OIBalanceLabel.CheckBox = null;
                this.OIBalanceLabel.FocusControl = null;
                this.OIBalanceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.OIBalanceLabel.Location = new System.Drawing.Point(399, 5);
                this.OIBalanceLabel.Margin = new System.Windows.Forms.Padding(0);
                this.OIBalanceLabel.Name = "OIBalanceLabel";
                this.OIBalanceLabel.Size = new System.Drawing.Size(134, 18);
                this.OIBalanceLabel.TabIndex = 2;
                this.OIBalanceLabel.Text = "Invoice Allocation Balance";
                this.OIBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.OIBalanceLabel.UseCompatibleTextRendering = true;
                // 
                // AdjustmentLabel
                // 
                this.AdjustmentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.AdjustmentLabel.AutoTruncate = false;
                this.AdjustmentLabel.BackColor = System.Drawing.Color.Transparent;
                this.AdjustmentLabel.CheckBox = this.AdjustmentVCheckBox;
                this.AdjustmentLabel.FocusControl = null;
                this.AdjustmentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AdjustmentLabel.Location = new System.Drawing.Point(713, 4);
                this.AdjustmentLabel.Margin = new System.Windows.Forms.Padding(0);
                this.AdjustmentLabel.Name = "AdjustmentLabel";
                this.AdjustmentLabel.Size = new System.Drawing.Size(61, 18);
                this.AdjustmentLabel.TabIndex = 3;
                this.AdjustmentLabel.Text = "Adjustment";
                this.AdjustmentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.AdjustmentLabel.UseCompatibleTextRendering = true;
                // 
                // AdjustmentVCheckBox
                // 
                this.tvTntActionList1.SetAction(this.AdjustmentVCheckBox, null);
                this.ActionList1.SetAction(this.AdjustmentVCheckBox, null);
                this.AdjustmentVCheckBox.Enabled = false;
                this.AdjustmentVCheckBox.Location = new System.Drawing.Point(780, 5);
                this.AdjustmentVCheckBox.Name = "AdjustmentVCheckBox";
                this.AdjustmentVCheckBox.Size = new System.Drawing.Size(17, 17);
                this.AdjustmentVCheckBox.TabIndex = 2;
                this.AdjustmentVCheckBox.VLabel = this.AdjustmentLabel;
                this.AdjustmentVCheckBox.Click += new System.EventHandler(this.AdjustmentVCheckBoxClick);
                // 
                // SettlementAmountVLabel
                // 
                this.SettlementAmountVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.SettlementAmountVLabel.AutoTruncate = false;
                this.SettlementAmountVLabel.BackColor = System.Drawing.Color.Transparent;
                this.SettlementAmountVLabel.CheckBox = null;
                this.SettlementAmountVLabel.FocusControl = null;
                this.SettlementAmountVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.SettlementAmountVLabel.Location = new System.Drawing.Point(432, 28);
                this.SettlementAmountVLabel.Margin = new System.Windows.Forms.Padding(0);
                this.SettlementAmountVLabel.Name = "SettlementAmountVLabel";
                this.SettlementAmountVLabel.Size = new System.Drawing.Size(101, 18);
                this.SettlementAmountVLabel.TabIndex = 4;
                this.SettlementAmountVLabel.Text = "Settlement Amount";
                this.SettlementAmountVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.SettlementAmountVLabel.UseCompatibleTextRendering = true;
                // 
                // OIBalancePanel
                // 
                this.tvTntActionList1.SetAction(this.OIBalancePanel, null);
                this.ActionList1.SetAction(this.OIBalancePanel, null);
                this.OIBalancePanel.BottomBorder = ((byte)(2));
                this.OIBalancePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.OIBalancePanel.LeftBorder = ((byte)(2));
                this.OIBalancePanel.Location = new System.Drawing.Point(537, 3);
                this.OIBalancePanel.Name = "OIBalancePanel";
                this.OIBalancePanel.Padding = new System.Windows.Forms.Padding(2);
                this.OIBalancePanel.RightBorder = ((byte)(2));
                this.OIBalancePanel.ShouldTranslate = false;
                this.OIBalancePanel.ShowBorderFrame = true;
                this.OIBalancePanel.Size = new System.Drawing.Size(120, 21);
                this.OIBalancePanel.TabIndex = 1;
                this.OIBalancePanel.Text = " ";
                this.OIBalancePanel.TopBorder = ((byte)(2));
                // 
                // SettlementAmountVCurrencyAmountPanel
                // 
                this.tvTntActionList1.SetAction(this.SettlementAmountVCurrencyAmountPanel, null);
                this.ActionList1.SetAction(this.SettlementAmountVCurrencyAmountPanel, null);
                this.SettlementAmountVCurrencyAmountPanel.BottomBorder = ((byte)(2));
                this.SettlementAmountVCurrencyAmountPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.SettlementAmountVCurrencyAmountPanel.LeftBorder = ((byte)(2));
                this.SettlementAmountVCurrencyAmountPanel.Location = new System.Drawing.Point(537, 26);
                this.SettlementAmountVCurrencyAmountPanel.Name = "SettlementAmountVCurrencyAmountPanel";
                this.SettlementAmountVCurrencyAmountPanel.Padding = new System.Windows.Forms.Padding(2);
                this.SettlementAmountVCurrencyAmountPanel.RightBorder = ((byte)(2));
                this.SettlementAmountVCurrencyAmountPanel.ShouldTranslate = false;
                this.SettlementAmountVCurrencyAmountPanel.ShowBorderFrame = true;
                this.SettlementAmountVCurrencyAmountPanel.Size = new System.Drawing.Size(120, 21);
                this.SettlementAmountVCurrencyAmountPanel.TabIndex = 3;
                this.SettlementAmountVCurrencyAmountPanel.Text = " ";
                this.SettlementAmountVCurrencyAmountPanel.TopBorder = ((byte)(2));
                // 
                // Panel1
                // 
                this.tvTntActionList1.SetAction(this.Panel1, null);
                this.ActionList1.SetAction(this.Panel1, null);
                this.Panel1.Controls.Add(this.WithSubAccountsVLabel);
                this.Panel1.Controls.Add(this.WithSubAccountsVCheckBox);
                this.Panel1.Controls.Add(this.ModeOfPayment_VLabel);
                this.Panel1.Controls.Add(this.ModeOfPayment_VEdit);
                this.Panel1.Controls.Add(this.CustomCodeLabel);
                this.Panel1.Controls.Add(this.CustomerBalanceLabel);
                this.Panel1.Controls.Add(this.CustomerCodeStaticText);
                this.Panel1.Controls.Add(this.PAAssoLabel);
                this.Panel1.Controls.Add(this.AccountBalanceCurrencyPanel);
                this.Panel1.Controls.Add(this.VTransactionDateFinancialYearPanel1);
                this.Panel1.Controls.Add(this.ShortAddressEditPanel);
                this.Panel1.Controls.Add(this.PAAssoComboBox);
                this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
                this.Panel1.Location = new System.Drawing.Point(2, 2);
                this.Panel1.Name = "Panel1";
                this.Panel1.Padding = new System.Windows.Forms.Padding(2);
                this.Panel1.ShouldTranslate = true;
                this.Panel1.Size = new System.Drawing.Size(1026, 79);
                this.Panel1.TabIndex = 0;
                this.Panel1.Text = null;
                // 
                // WithSubAccountsVLabel
                // 
                this.WithSubAccountsVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.WithSubAccountsVLabel.AutoTruncate = false;
                this.WithSubAccountsVLabel.BackColor = System.Drawing.Color.Transparent;
                this.WithSubAccountsVLabel.CheckBox = this.WithSubAccountsVCheckBox;
                this.WithSubAccountsVLabel.FocusControl = null;
                this.WithSubAccountsVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.WithSubAccountsVLabel.Location = new System.Drawing.Point(266, 58);
                this.WithSubAccountsVLabel.Margin = new System.Windows.Forms.Padding(0);
                this.WithSubAccountsVLabel.Name = "WithSubAccountsVLabel";
                this.WithSubAccountsVLabel.Size = new System.Drawing.Size(94, 18);
                this.WithSubAccountsVLabel.TabIndex = 11;
                this.WithSubAccountsVLabel.Text = "With Subaccounts";
                this.WithSubAccountsVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.WithSubAccountsVLabel.UseCompatibleTextRendering = true;
                // 
                // WithSubAccountsVCheckBox
                // 
                this.tvTntActionList1.SetAction(this.WithSubAccountsVCheckBox, null);
                this.ActionList1.SetAction(this.WithSubAccountsVCheckBox, null);
                this.WithSubAccountsVCheckBox.Location = new System.Drawing.Point(365, 59);
                this.WithSubAccountsVCheckBox.Name = "WithSubAccountsVCheckBox";
                this.WithSubAccountsVCheckBox.Size = new System.Drawing.Size(17, 17);
                this.WithSubAccountsVCheckBox.TabIndex = 10;
                this.WithSubAccountsVCheckBox.VLabel = this.WithSubAccountsVLabel;
                this.WithSubAccountsVCheckBox.Click += new System.EventHandler(this.PAAssoComboBox_SelectedIndexChanged);
                // 
                // ModeOfPayment_VLabel
                // 
                this.ModeOfPayment_VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.ModeOfPayment_VLabel.AutoTruncate = true;
                this.ModeOfPayment_VLabel.BackColor = System.Drawing.Color.Transparent;
                this.ModeOfPayment_VLabel.CheckBox = null;
                this.ModeOfPayment_VLabel.FocusControl = null;
                this.ModeOfPayment_VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ModeOfPayment_VLabel.Location = new System.Drawing.Point(684, 13);
                this.ModeOfPayment_VLabel.Margin = new System.Windows.Forms.Padding(0);
                this.ModeOfPayment_VLabel.Name = "ModeOfPayment_VLabel";
                this.ModeOfPayment_VLabel.Size = new System.Drawing.Size(92, 18);
                this.ModeOfPayment_VLabel.TabIndex = 9;
                this.ModeOfPayment_VLabel.Text = "Mode of Payment";
                this.ModeOfPayment_VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.ModeOfPayment_VLabel.UseCompatibleTextRendering = true;
                // 
                // ModeOfPayment_VEdit
                // 
                this.ModeOfPayment_VEdit.Enabled = false;
                this.ModeOfPayment_VEdit.Location = new System.Drawing.Point(781, 10);
                this.ModeOfPayment_VEdit.Name = "ModeOfPayment_VEdit";
                this.ModeOfPayment_VEdit.Required = false;
                this.ModeOfPayment_VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
                this.ModeOfPayment_VEdit.Size = new System.Drawing.Size(121, 21);
                this.ModeOfPayment_VEdit.TabIndex = 8;
                // 
                // CustomCodeLabel
                // 
                this.CustomCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.CustomCodeLabel.AutoTruncate = false;
                this.CustomCodeLabel.BackColor = System.Drawing.Color.Transparent;
                this.CustomCodeLabel.CheckBox = null;
                this.CustomCodeLabel.FocusControl = null;
                this.CustomCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.CustomCodeLabel.Location = new System.Drawing.Point(49, 36);
                this.CustomCodeLabel.Margin = new System.Windows.Forms.Padding(0);
                this.CustomCodeLabel.Name = "CustomCodeLabel";
                this.CustomCodeLabel.Size = new System.Drawing.Size(73, 18);
                this.CustomCodeLabel.TabIndex = 1;
                this.CustomCodeLabel.Text = "Account Code";
                this.CustomCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CustomCodeLabel.UseCompatibleTextRendering = true;
                // 
                // CustomerBalanceLabel
                // 
                this.CustomerBalanceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.CustomerBalanceLabel.AutoTruncate = false;
                this.CustomerBalanceLabel.BackColor = System.Drawing.Color.Transparent;
                this.CustomerBalanceLabel.CheckBox = null;
                this.CustomerBalanceLabel.FocusControl = null;
                this.CustomerBalanceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.CustomerBalanceLabel.Location = new System.Drawing.Point(444, 36);
                this.CustomerBalanceLabel.Margin = new System.Windows.Forms.Padding(0);
                this.CustomerBalanceLabel.Name = "CustomerBalanceLabel";
                this.CustomerBalanceLabel.Size = new System.Drawing.Size(86, 18);
                this.CustomerBalanceLabel.TabIndex = 2;
                this.CustomerBalanceLabel.Text = "Account Balance";
                this.CustomerBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CustomerBalanceLabel.UseCompatibleTextRendering = true;
                // 
                // CustomerCodeStaticText
                // 
                this.CustomerCodeStaticText.Enabled = false;
                this.CustomerCodeStaticText.Location = new System.Drawing.Point(129, 33);
                this.CustomerCodeStaticText.Name = "CustomerCodeStaticText";
                this.CustomerCodeStaticText.Required = false;
                this.CustomerCodeStaticText.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
                this.CustomerCodeStaticText.Size = new System.Drawing.Size(121, 21);
                this.CustomerCodeStaticText.TabIndex = 0;
                // 
                // PAAssoLabel
                // 
                this.PAAssoLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.PAAssoLabel.AutoTruncate = false;
                this.PAAssoLabel.BackColor = System.Drawing.Color.Transparent;
                this.PAAssoLabel.CheckBox = null;
                this.PAAssoLabel.FocusControl = null;
                this.PAAssoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.PAAssoLabel.Location = new System.Drawing.Point(25, 59);
                this.PAAssoLabel.Margin = new System.Windows.Forms.Padding(0);
                this.PAAssoLabel.Name = "PAAssoLabel";
                this.PAAssoLabel.Size = new System.Drawing.Size(97, 18);
                this.PAAssoLabel.TabIndex = 3;
                this.PAAssoLabel.Text = "Corporate Account";
                this.PAAssoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.PAAssoLabel.UseCompatibleTextRendering = true;
                // 
                // AccountBalanceCurrencyPanel
                // 
                this.tvTntActionList1.SetAction(this.AccountBalanceCurrencyPanel, null);
                this.ActionList1.SetAction(this.AccountBalanceCurrencyPanel, null);
                this.AccountBalanceCurrencyPanel.BottomBorder = ((byte)(2));
                this.AccountBalanceCurrencyPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AccountBalanceCurrencyPanel.LeftBorder = ((byte)(2));
                this.AccountBalanceCurrencyPanel.Location = new System.Drawing.Point(537, 33);
                this.AccountBalanceCurrencyPanel.Name = "AccountBalanceCurrencyPanel";
                this.AccountBalanceCurrencyPanel.Padding = new System.Windows.Forms.Padding(2);
                this.AccountBalanceCurrencyPanel.RightBorder = ((byte)(2));
                this.AccountBalanceCurrencyPanel.ShouldTranslate = false;
                this.AccountBalanceCurrencyPanel.ShowBorderFrame = true;
                this.AccountBalanceCurrencyPanel.Size = new System.Drawing.Size(120, 21);
                this.AccountBalanceCurrencyPanel.TabIndex = 1;
                this.AccountBalanceCurrencyPanel.Text = " ";
                this.AccountBalanceCurrencyPanel.TopBorder = ((byte)(2));
                // 
                // VTransactionDateFinancialYearPanel1
                // 
                this.VTransactionDateFinancialYearPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VTransactionDateFinancialYearPanel1.Left0 = 129;
                this.VTransactionDateFinancialYearPanel1.Left1 = 537;
                this.VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0, 10);
                this.VTransactionDateFinancialYearPanel1.Name = "VTransactionDateFinancialYearPanel1";
                this.VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(662, 21);
                this.VTransactionDateFinancialYearPanel1.TabIndex = 2;
                this.VTransactionDateFinancialYearPanel1.Top0 = 0;
                this.VTransactionDateFinancialYearPanel1.Top1 = 0;
                this.VTransactionDateFinancialYearPanel1.Width0 = 121;
                this.VTransactionDateFinancialYearPanel1.Width1 = 121;
                this.VTransactionDateFinancialYearPanel1.OnPeriodChange += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnPeriodChange);
                this.VTransactionDateFinancialYearPanel1.OnYearChange += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnYearChange);
                this.VTransactionDateFinancialYearPanel1.OnDateExit += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnDateExit);
                this.VTransactionDateFinancialYearPanel1.OnDateChange += new System.EventHandler(this.Change);
                // 
                // ShortAddressEditPanel
                // 
                this.ShortAddressEditPanel.Bitmap = null;
                this.ShortAddressEditPanel.Enabled = false;
                this.ShortAddressEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ShortAddressEditPanel.Location = new System.Drawing.Point(258, 33);
                this.ShortAddressEditPanel.MaxLength = 32767;
                this.ShortAddressEditPanel.Name = "ShortAddressEditPanel";
                this.ShortAddressEditPanel.Required = false;
                this.ShortAddressEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
                this.ShortAddressEditPanel.Size = new System.Drawing.Size(121, 21);
                this.ShortAddressEditPanel.TabIndex = 3;
                // 
                // PAAssoComboBox
                // 
                this.PAAssoComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
                this.PAAssoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                this.PAAssoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
                this.PAAssoComboBox.Delimiter = '|';
                this.PAAssoComboBox.DropDownColumns = 1;
                this.PAAssoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.PAAssoComboBox.ItemHeight = 13;
                this.PAAssoComboBox.ItemIndex = -1;
                this.PAAssoComboBox.LicenseCode = null;
                this.PAAssoComboBox.Location = new System.Drawing.Point(129, 56);
                this.PAAssoComboBox.Name = "PAAssoComboBox";
                this.PAAssoComboBox.Required = false;
                this.PAAssoComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
                this.PAAssoComboBox.Size = new System.Drawing.Size(121, 21);
                this.PAAssoComboBox.TabIndex = 4;
                this.PAAssoComboBox.VItems = null;
                this.PAAssoComboBox.SelectionChangeCommitted += new System.EventHandler(this.PAAssoComboBox_SelectedIndexChanged);
                // 
                // PageControl1
                // 
                this.PageControl1.ActivePage = this.ForeignCurrencyTabSheet;
                this.PageControl1.ActivePageIndex = 0;
                this.PageControl1.Controls.Add(this.ForeignCurrencyTabSheet);
                this.PageControl1.Controls.Add(this.BaseCurrencyTabSheet);
                this.PageControl1.Controls.Add(this.AdjustmentsTabSheet);
                this.PageControl1.Controls.Add(this.TabSheet1);
                this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.PageControl1.Location = new System.Drawing.Point(0, 130);
                this.PageControl1.Name = "PageControl1";
                this.PageControl1.SelectedIndex = 0;
                this.PageControl1.Size = new System.Drawing.Size(1030, 565);
                this.PageControl1.TabIndex = 0;
                this.PageControl1.SelectedIndexChanged += new System.EventHandler(this.PageControl1Change);
                // 
                // ForeignCurrencyTabSheet
                // 
                this.ActionList1.SetAction(this.ForeignCurrencyTabSheet, null);
                this.tvTntActionList1.SetAction(this.ForeignCurrencyTabSheet, null);
                this.ForeignCurrencyTabSheet.Controls.Add(this.VForeignCurrencyOIListFrame1);
                this.ForeignCurrencyTabSheet.Controls.Add(this.FRUpperPanel);
                this.ForeignCurrencyTabSheet.Location = new System.Drawing.Point(4, 22);
                this.ForeignCurrencyTabSheet.Name = "ForeignCurrencyTabSheet";
                this.ForeignCurrencyTabSheet.Size = new System.Drawing.Size(1022, 539);
                this.ForeignCurrencyTabSheet.TabIndex = 0;
                this.ForeignCurrencyTabSheet.Text = "Original Currency";
                // 
                // VForeignCurrencyOIListFrame1
                // 
                this.VForeignCurrencyOIListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.VForeignCurrencyOIListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VForeignCurrencyOIListFrame1.Location = new System.Drawing.Point(0, 78);
                this.VForeignCurrencyOIListFrame1.Name = "VForeignCurrencyOIListFrame1";
                this.VForeignCurrencyOIListFrame1.Size = new System.Drawing.Size(1022, 461);
                this.VForeignCurrencyOIListFrame1.TabIndex = 1;
                // 
                // FRUpperPanel
                // 
                this.ActionList1.SetAction(this.FRUpperPanel, null);
                this.tvTntActionList1.SetAction(this.FRUpperPanel, null);
                this.FRUpperPanel.Controls.Add(this.VForeignCurrencyPRListFrame1);
                this.FRUpperPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.FRUpperPanel.Location = new System.Drawing.Point(0, 0);
                this.FRUpperPanel.Name = "FRUpperPanel";
                this.FRUpperPanel.Padding = new System.Windows.Forms.Padding(2);
                this.FRUpperPanel.ShouldTranslate = true;
                this.FRUpperPanel.Size = new System.Drawing.Size(1022, 78);
                this.FRUpperPanel.TabIndex = 0;
                this.FRUpperPanel.Text = null;
                // 
                // VForeignCurrencyPRListFrame1
                // 
                this.VForeignCurrencyPRListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.VForeignCurrencyPRListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VForeignCurrencyPRListFrame1.Location = new System.Drawing.Point(2, 2);
                this.VForeignCurrencyPRListFrame1.Name = "VForeignCurrencyPRListFrame1";
                this.VForeignCurrencyPRListFrame1.Size = new System.Drawing.Size(1018, 74);
                this.VForeignCurrencyPRListFrame1.TabIndex = 1;
                // 
                // BaseCurrencyTabSheet
                // 
                this.ActionList1.SetAction(this.BaseCurrencyTabSheet, null);
                this.tvTntActionList1.SetAction(this.BaseCurrencyTabSheet, null);
                this.BaseCurrencyTabSheet.Controls.Add(this.tvPanel1);
                this.BaseCurrencyTabSheet.Controls.Add(this.BSUpperPanel);
                this.BaseCurrencyTabSheet.Location = new System.Drawing.Point(4, 22);
                this.BaseCurrencyTabSheet.Name = "BaseCurrencyTabSheet";
                this.BaseCurrencyTabSheet.Size = new System.Drawing.Size(1022, 539);
                this.BaseCurrencyTabSheet.TabIndex = 1;
                this.BaseCurrencyTabSheet.Text = "Base Currency";
                // 
                // tvPanel1
                // 
                this.ActionList1.SetAction(this.tvPanel1, null);
                this.tvTntActionList1.SetAction(this.tvPanel1, null);
                this.tvPanel1.Controls.Add(this.VBaseCurrencyOIListFrame1);
                this.tvPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tvPanel1.Location = new System.Drawing.Point(0, 78);
                this.tvPanel1.Name = "tvPanel1";
                this.tvPanel1.Padding = new System.Windows.Forms.Padding(2);
                this.tvPanel1.ShouldTranslate = true;
                this.tvPanel1.Size = new System.Drawing.Size(1022, 461);
                this.tvPanel1.TabIndex = 1;
                this.tvPanel1.Text = null;
                // 
                // VBaseCurrencyOIListFrame1
                // 
                this.VBaseCurrencyOIListFrame1.Controls.Add(this.tvTntActionList1);
                this.VBaseCurrencyOIListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.VBaseCurrencyOIListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VBaseCurrencyOIListFrame1.Location = new System.Drawing.Point(2, 2);
                this.VBaseCurrencyOIListFrame1.Name = "VBaseCurrencyOIListFrame1";
                this.VBaseCurrencyOIListFrame1.Size = new System.Drawing.Size(1018, 457);
                this.VBaseCurrencyOIListFrame1.TabIndex = 2;
                // 
                // tvTntActionList1
                // 
                this.tvTntActionList1.ActionImages = null;
                this.tvTntActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("object_6f285ac2_f136_419f_b227_159476ed6bf3.BackgroundImage")));
                this.tvTntActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.tvTntActionList1.Location = new System.Drawing.Point(248, 104);
                this.tvTntActionList1.MaximumSize = new System.Drawing.Size(26, 26);
                this.tvTntActionList1.MinimumSize = new System.Drawing.Size(26, 26);
                this.tvTntActionList1.Name = "tvTntActionList1";
                this.tvTntActionList1.Size = new System.Drawing.Size(26, 26);
                this.tvTntActionList1.TabIndex = 2;
                this.tvTntActionList1.Visible = false;
                // 
                // BSUpperPanel
                // 
                this.ActionList1.SetAction(this.BSUpperPanel, null);
                this.tvTntActionList1.SetAction(this.BSUpperPanel, null);
                this.BSUpperPanel.Controls.Add(this.VBaseCurrencyPRListFrame1);
                this.BSUpperPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.BSUpperPanel.Location = new System.Drawing.Point(0, 0);
                this.BSUpperPanel.Name = "BSUpperPanel";
                this.BSUpperPanel.Padding = new System.Windows.Forms.Padding(2);
                this.BSUpperPanel.ShouldTranslate = true;
                this.BSUpperPanel.Size = new System.Drawing.Size(1022, 78);
                this.BSUpperPanel.TabIndex = 0;
                this.BSUpperPanel.Text = null;
                // 
                // VBaseCurrencyPRListFrame1
                // 
                this.VBaseCurrencyPRListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.VBaseCurrencyPRListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VBaseCurrencyPRListFrame1.Location = new System.Drawing.Point(2, 2);
                this.VBaseCurrencyPRListFrame1.Name = "VBaseCurrencyPRListFrame1";
                this.VBaseCurrencyPRListFrame1.Size = new System.Drawing.Size(1018, 74);
                this.VBaseCurrencyPRListFrame1.TabIndex = 1;
                // 
                // AdjustmentsTabSheet
                // 
                this.ActionList1.SetAction(this.AdjustmentsTabSheet, null);
                this.tvTntActionList1.SetAction(this.AdjustmentsTabSheet, null);
                this.AdjustmentsTabSheet.Controls.Add(this.VAdjustmentsListFrame1);
                this.AdjustmentsTabSheet.ImageIndex = 2;
                this.AdjustmentsTabSheet.Location = new System.Drawing.Point(4, 22);
                this.AdjustmentsTabSheet.Name = "AdjustmentsTabSheet";
                this.AdjustmentsTabSheet.Size = new System.Drawing.Size(1022, 539);
                this.AdjustmentsTabSheet.TabIndex = 2;
                this.AdjustmentsTabSheet.Text = "Adjustments";
                // 
                // VAdjustmentsListFrame1
                // 
                this.VAdjustmentsListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.VAdjustmentsListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.VAdjustmentsListFrame1.Location = new System.Drawing.Point(0, 0);
                this.VAdjustmentsListFrame1.Name = "VAdjustmentsListFrame1";
                this.VAdjustmentsListFrame1.Size = new System.Drawing.Size(1022, 539);
                this.VAdjustmentsListFrame1.TabIndex = 0;
                // 
                // TabSheet1
                // 
                this.ActionList1.SetAction(this.TabSheet1, null);
                this.tvTntActionList1.SetAction(this.TabSheet1, null);
                this.TabSheet1.Controls.Add(this.OpenItemDetailNoteMemo);
                this.TabSheet1.ImageIndex = 3;
                this.TabSheet1.Location = new System.Drawing.Point(4, 22);
                this.TabSheet1.Name = "TabSheet1";
                this.TabSheet1.Size = new System.Drawing.Size(1022, 539);
                this.TabSheet1.TabIndex = 3;
                this.TabSheet1.Text = "Notes";
                // 
                // OpenItemDetailNoteMemo
                // 
                this.OpenItemDetailNoteMemo.Dock = System.Windows.Forms.DockStyle.Top;
                this.OpenItemDetailNoteMemo.Location = new System.Drawing.Point(0, 0);
                this.OpenItemDetailNoteMemo.MaxLength = 254;
                this.OpenItemDetailNoteMemo.MaxLines = -1;
                this.OpenItemDetailNoteMemo.Multiline = true;
                this.OpenItemDetailNoteMemo.Name = "OpenItemDetailNoteMemo";
                this.OpenItemDetailNoteMemo.Required = false;
                this.OpenItemDetailNoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
                this.OpenItemDetailNoteMemo.Size = new System.Drawing.Size(1022, 91);
                this.OpenItemDetailNoteMemo.TabIndex = 0;
                this.OpenItemDetailNoteMemo.WordWrap = false;
                this.OpenItemDetailNoteMemo.TextChanged += new System.EventHandler(this.Change);
                // 
                // VHelpInfo1
                // 
                this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
                this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.VHelpInfo1.HelpFile = "Accounting";
                this.VHelpInfo1.HelpPage = "InvoiceAllocation";
                this.VHelpInfo1.Location = new System.Drawing.Point(680, 15);
                this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
                this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
                this.VHelpInfo1.Name = "VHelpInfo1";
                this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
                this.VHelpInfo1.TabIndex = 2;
                // 
                // VTranslator1
                // 
                this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
                this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.VTranslator1.DifferentParent = null;
                this.VTranslator1.Location = new System.Drawing.Point(720, 18);
                this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
                this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
                this.VTranslator1.Module = "InvoiceAllocation";
                this.VTranslator1.Name = "VTranslator1";
                this.VTranslator1.ParentControl = this;
                this.VTranslator1.Size = new System.Drawing.Size(26, 26);
                this.VTranslator1.TabIndex = 3;
                // 
                // ActionList1
                // 
                this.ActionList1.ActionImages = this.BaseImageListSmall;
                this.ActionList1.Actions.Add(this.CallArchiveAction);
                this.ActionList1.Actions.Add(this.ActionCallNativeArchive);
                this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
                this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.ActionList1.Location = new System.Drawing.Point(440, 54);
                this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
                this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
                this.ActionList1.Name = "ActionList1";
                this.ActionList1.Size = new System.Drawing.Size(26, 26);
                this.ActionList1.TabIndex = 4;
                this.ActionList1.Visible = false;
                // 
                // CallArchiveAction
                // 
                this.CallArchiveAction.Category = "";
                this.CallArchiveAction.Checked = false;
                this.CallArchiveAction.ID = "CallArchiveAction";
                this.CallArchiveAction.ImageIndex = 65;
                this.CallArchiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
                this.CallArchiveAction.Text = "Archive";
                this.CallArchiveAction.ToolTipText = "Archivierten Beleg anzeigen";
                this.CallArchiveAction.Execute += new System.EventHandler(this.CallArchiveAction_Execute);
                // 
                // ActionCallNativeArchive
                // 
                this.ActionCallNativeArchive.Category = "";
                this.ActionCallNativeArchive.Checked = false;
                this.ActionCallNativeArchive.ID = "ActionCallNativeArchive";
                this.ActionCallNativeArchive.ImageIndex = 38;
                this.ActionCallNativeArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
                this.ActionCallNativeArchive.Text = "Archivierten Beleg anzeigen (Standardarchiv";
                this.ActionCallNativeArchive.ToolTipText = "Archivierten Beleg anzeigen (Standardarchiv";
                this.ActionCallNativeArchive.Execute += new System.EventHandler(this.ActionCallNativeArchive_Execute);
                // 
                // TVInvoiceAllocationDetailPanel
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.PageControl1);
                this.Controls.Add(this.UpperPanel);
                this.Controls.Add(this.VHelpInfo1);
                this.Controls.Add(this.VTranslator1);
                this.Controls.Add(this.ActionList1);
                this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Name = "TVInvoiceAllocationDetailPanel";
                this.Size = new System.Drawing.Size(1030, 695);
                this.UpperPanel.ResumeLayout(false);
                this.Panel2.ResumeLayout(false);
                this.Panel2.PerformLayout();
                this.Panel1.ResumeLayout(false);
                this.Panel1.PerformLayout();
                this.PageControl1.ResumeLayout(false);
                this.ForeignCurrencyTabSheet.ResumeLayout(false);
                this.FRUpperPanel.ResumeLayout(false);
                this.BaseCurrencyTabSheet.ResumeLayout(false);
                this.tvPanel1.ResumeLayout(false);
                this.VBaseCurrencyOIListFrame1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.tvTntActionList1)).EndInit();
                this.BSUpperPanel.ResumeLayout(false);
                this.AdjustmentsTabSheet.ResumeLayout(false);
                this.TabSheet1.ResumeLayout(false);
                this.TabSheet1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
                this.ResumeLayout(false);
    
            }
    
            /// <summary>
            /// Shared by the date panel's date change and the notes memo's text change. Either edit
            /// only marks the document as savable; no other work happens here.
            /// </summary>
            private void Change(object Sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.EnableSave();
                }
            }
    
            /// <summary>
            /// Each of the three data pages has its own show call. The Notes page matches none of
            /// the checks and gets only the general notification below.
            /// </summary>
            private void PageControl1Change(object Sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    if (PageControl1.ActivePage == BaseCurrencyTabSheet)
                    {
                        mState.BaseShow();
                    }
                    else if (PageControl1.ActivePage == ForeignCurrencyTabSheet)
                    {
                        mState.ForeignShow();
                    }
                    else if (PageControl1.ActivePage == AdjustmentsTabSheet)
                    {
                        mState.AdjustmentShow();
                    }
                    // Runs after any page-specific show call, for every page including Notes, so
                    // the state sees the newly shown page first.
                    mState.PageControl1Change();
                }
            }
            
            /// <summary>
            /// A click on the adjustment check box (disabled by default in the designer) triggers
            /// the adjustment logic instead of just marking the document dirty.
            /// </summary>
            private void AdjustmentVCheckBoxClick(object Sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.DoAdjustment();
                }
            }
  
            /// <summary>
            /// Toggling the not-done flag counts as an edit, the same as a date or note change.
            /// </summary>
            private void UnfinishedCheckBoxClick(object Sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.EnableSave();
                }
            }
            
            /// <summary>
            /// Year changes go to the state. Period changes reach the empty handler below and have
            /// no effect here.
            /// </summary>
            private void VTransactionDateFinancialYearPanel1VOnYearChange(object Sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.FinancialYearChanged();
                }
            }
            
            private void VTransactionDateFinancialYearPanel1VOnPeriodChange(object sender, System.EventArgs e)
            {
            }
            
            /// <summary>
            /// Fires when focus leaves the date field, not on every keystroke; per-keystroke date
            /// changes go to Change.
            /// </summary>
            private void VTransactionDateFinancialYearPanel1VOnDateExit(object sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.TransactionDateExit();
                }
            }

            /// <summary>
            /// The false argument selects the plain archive view; ActionCallNativeArchive passes
            /// true for the standard archive.
            /// </summary>
            private void CallArchiveAction_Execute(object sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.CallArchive(false);
                }
            }

            private void ActionCallNativeArchive_Execute(object sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.CallArchive(true);
                }
            }

            /// <summary>
            /// Wired both to the corporate account combo's committed selection and to the With
            /// Subaccounts check box click. Either one refreshes the same view, so both inputs are
            /// read together.
            /// </summary>
            private void PAAssoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                if (mState != null)
                {
                    mState.UpdateAssociationWithSubAccountsView();
                }
            }
        }
    }
