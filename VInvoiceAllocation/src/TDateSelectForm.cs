/*
 * Shows a modal dialog where the user picks a month and a year. The constructor builds the
 * controls, registers a month-name list with the translator, translates the form, and then copies
 * the translated names into the combo box. Callers seed the dialog with SetDate, open it with
 * ShowForm, and after it closes check mCancel and read the year with GetYear. Disposal releases
 * the components container and the month list before the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkStringLists;
using ForwardSoftware.Windows.Forms;
using VarCom10;

namespace VInvoiceAllocation {
    public class TDateSelectForm : TVForm {
        public bool mCancel;

        /// <summary>
        /// The form owns this list and frees it in DoDispose; the order of its entries defines what
        /// each combo box index means.
        /// </summary>
        private MonthEnumStringList mMonthStringList;

        private Container components;

        public TVPanel OuterPanel;

        public TVLabel MonthLabel;

        public TVLabel YearLabel;

        public TVPanel ButtonPanel;

        public Button OkButton;

        public TVComboBox MonthComboBox;

        public TVNumberField VNumberField1;

        public TVTranslator DateSelectTranslator;

        public TVTranslator ButtonTranslator;

        private SharedImageList1 sharedImageList11;

        protected internal ImageList BaseImageListSmall;

        /// <summary>
        /// If construction fails partway, the finally disposes the base form so a half-built dialog
        /// does not keep its handles.
        /// </summary>
        public TDateSelectForm() {
            // Starts cancelled; only the OK button clears this, so closing any other way reads as
            // cancel.
            mCancel = true;
            mMonthStringList = null;
            var flag = false;
            try {
                InitializeComponent();
                mMonthStringList = new MonthEnumStringList();
                // Registration comes before translation so the month names are translated before
                // they fill the combo box.
                DateSelectTranslator.Register(mMonthStringList, "DateSelectMonths");
                GuiHelper.TranslateComponent(this);
                MonthComboBox.Items.AddRange(mMonthStringList.Strings.ToArray());
                flag = true;
            } finally {
                if (!flag) {
                    base.Dispose(true);
                }
            }
        }

        public void ShowForm() {
            // Reset on every showing, because a reused dialog would otherwise keep the previous OK
            // result.
            mCancel = true;
            // This blocks until the dialog closes, so mCancel already holds the result when
            // ShowForm returns.
            ShowDialog();
        }

        public void SetDate(VDate date) {
            VNumberField1.SetInt(date.GetYear());
            // The month index comes from the same list that filled the combo box, so index and
            // item stay aligned.
            MonthComboBox.SelectedIndex = mMonthStringList.GetIndexForDate(date);
        }

        public int GetYear() {
            // There is no range check here, and the field allows non-positive values, so whatever
            // the user typed is returned.
            return VNumberField1.GetInt();
        }

        private void DoDispose() {
            if (components != null) {
                components.Dispose();
            }
            if (mMonthStringList != null) {
                mMonthStringList.Dispose();
            }
        }

        /// <summary>
        /// Layout and translator initialisation are suspended while properties are set and resumed
        /// at the end. The image list is created against the components container, so it is
        /// released when that container is disposed.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager componentResourceManager = null;
            components = new Container();
            componentResourceManager = new ComponentResourceManager(typeof(TDateSelectForm));
            OuterPanel = new TVPanel();
            MonthLabel = new TVLabel();
            YearLabel = new TVLabel();
            ButtonPanel = new TVPanel();
            OkButton = new Button();
            MonthComboBox = new TVComboBox();
            VNumberField1 = new TVNumberField();
            DateSelectTranslator = new TVTranslator();
            ButtonTranslator = new TVTranslator();
            OuterPanel.SuspendLayout();
            ButtonPanel.SuspendLayout();
            DateSelectTranslator.BeginInit();
            ButtonTranslator.BeginInit();
            base.SuspendLayout();
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            OuterPanel.Controls.Add(MonthLabel);
            OuterPanel.Controls.Add(YearLabel);
            OuterPanel.Controls.Add(ButtonPanel);
            OuterPanel.Controls.Add(MonthComboBox);
            OuterPanel.Controls.Add(VNumberField1);
            OuterPanel.Dock = DockStyle.Fill;
            OuterPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            OuterPanel.Location = new Point(0, 0);
            OuterPanel.Name = "OuterPanel";
            OuterPanel.ShouldTranslate = true;
            OuterPanel.Size = new Size(234, 102);
            OuterPanel.TabIndex = 0;
            MonthLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MonthLabel.AutoTruncate = true;
            MonthLabel.CheckBox = null;
            MonthLabel.FocusControl = null;
            MonthLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MonthLabel.Location = new Point(31, 10);
            MonthLabel.Margin = new Padding(0);
            MonthLabel.Name = "MonthLabel";
            MonthLabel.Size = new Size(40, 13);
            MonthLabel.TabIndex = 1;
            MonthLabel.Text = "Month";
            MonthLabel.TextAlign = ContentAlignment.MiddleRight;
            YearLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            YearLabel.AutoTruncate = true;
            YearLabel.CheckBox = null;
            YearLabel.FocusControl = null;
            YearLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            YearLabel.Location = new Point(38, 33);
            YearLabel.Margin = new Padding(0);
            YearLabel.Name = "YearLabel";
            YearLabel.Size = new Size(32, 13);
            YearLabel.TabIndex = 2;
            YearLabel.Text = "Year";
            YearLabel.TextAlign = ContentAlignment.MiddleRight;
            ButtonPanel.Controls.Add(ButtonTranslator);
            ButtonPanel.Controls.Add(OkButton);
            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.Location = new Point(0, 57);
            ButtonPanel.Name = "ButtonPanel";
            ButtonPanel.ShouldTranslate = true;
            ButtonPanel.Size = new Size(234, 45);
            ButtonPanel.TabIndex = 0;
            OkButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            OkButton.Location = new Point(147, 8);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(75, 25);
            OkButton.TabIndex = 0;
            OkButton.Tag = "5023";
            OkButton.Text = "OK";
            OkButton.Click += new EventHandler(OkButtonClick);
            MonthComboBox.AdditionalColor = SystemColors.Info;
            MonthComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            MonthComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            MonthComboBox.Delimiter = '|';
            MonthComboBox.DropDownColumns = 1;
            MonthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MonthComboBox.ItemHeight = 13;
            MonthComboBox.ItemIndex = -1;
            MonthComboBox.LicenseCode = null;
            MonthComboBox.Location = new Point(72, 7);
            MonthComboBox.Name = "MonthComboBox";
            MonthComboBox.Required = false;
            MonthComboBox.RequiredColor = SystemColors.ActiveCaption;
            MonthComboBox.Size = new Size(120, 21);
            MonthComboBox.TabIndex = 1;
            MonthComboBox.VItems = null;
            VNumberField1.DecimalPlaces = 0;
            VNumberField1.EmptyValueAllowed = false;
            VNumberField1.IntegerOnly = false;
            VNumberField1.Location = new Point(72, 30);
            VNumberField1.MinDigits = 0;
            VNumberField1.Name = "VNumberField1";
            VNumberField1.PositiveValuesOnly = false;
            VNumberField1.Required = false;
            VNumberField1.RequiredColor = SystemColors.ActiveCaption;
            VNumberField1.ShowThousandSeparator = false;
            VNumberField1.ShowZero = false;
            VNumberField1.Size = new Size(60, 21);
            VNumberField1.TabIndex = 2;
            VNumberField1.TextAlign = HorizontalAlignment.Right;
            DateSelectTranslator.BackgroundImage = (Image)componentResourceManager.GetObject("DateSelectTranslator.BackgroundImage");
            DateSelectTranslator.BackgroundImageLayout = ImageLayout.Center;
            DateSelectTranslator.BorderStyle = BorderStyle.FixedSingle;
            DateSelectTranslator.DifferentParent = null;
            DateSelectTranslator.Location = new Point(18, 64);
            DateSelectTranslator.MaximumSize = new Size(26, 26);
            DateSelectTranslator.MinimumSize = new Size(26, 26);
            DateSelectTranslator.Module = "Company";
            DateSelectTranslator.Name = "DateSelectTranslator";
            DateSelectTranslator.ParentControl = this;
            DateSelectTranslator.Size = new Size(26, 26);
            DateSelectTranslator.TabIndex = 1;
            ButtonTranslator.BackgroundImage = (Image)componentResourceManager.GetObject("ButtonTranslator.BackgroundImage");
            ButtonTranslator.BackgroundImageLayout = ImageLayout.Center;
            ButtonTranslator.BorderStyle = BorderStyle.FixedSingle;
            ButtonTranslator.DifferentParent = "button";
            ButtonTranslator.Location = new Point(3, 0);
            ButtonTranslator.MaximumSize = new Size(26, 26);
            ButtonTranslator.MinimumSize = new Size(26, 26);
            ButtonTranslator.Module = "base";
            ButtonTranslator.Name = "ButtonTranslator";
            ButtonTranslator.ParentControl = ButtonPanel;
            ButtonTranslator.Size = new Size(26, 26);
            ButtonTranslator.TabIndex = 2;
            AcceptButton = OkButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(234, 102);
            Controls.Add(OuterPanel);
            Controls.Add(DateSelectTranslator);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ID = "DateSelectForm";
            Location = new Point(443, 215);
            MaximizeBox = false;
            MaximumSize = new Size(250, 140);
            MinimizeBox = false;
            MinimumSize = new Size(250, 140);
            Name = "TDateSelectForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "5090";
            Text = "Select Month";
            Load += new EventHandler(TDateSelectForm_Load);
            OuterPanel.ResumeLayout(false);
            OuterPanel.PerformLayout();
            ButtonPanel.ResumeLayout(false);
            ButtonPanel.PerformLayout();
            DateSelectTranslator.EndInit();
            ButtonTranslator.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The OK button is also the AcceptButton, so pressing Enter reaches this handler and
        /// counts as OK.
        /// </summary>
        private void OkButtonClick(object Sender, EventArgs e) {
            mCancel = false;
            Close();
        }

        private void TDateSelectForm_Load(object sender, EventArgs e) {
            // Takes the icon of the first open form; this needs at least one form already open
            // when the dialog loads.
            Icon = Application.OpenForms[0].Icon;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            // When disposing is false, only the base runs, and the owned components and month list
            // are not touched.
            if (disposing) {
                try {
                    DoDispose();
                } finally {
                    // Base disposal runs even if releasing the month list or components throws.
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}
