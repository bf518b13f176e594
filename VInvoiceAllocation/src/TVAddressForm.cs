/*
 * Shows a fixed-size dialog holding one address panel that fills the whole client area. The
 * constructor only builds the controls and disposes the base form if that fails. Disposal releases
 * the components container, which also holds the image list, before disposing the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using VarCom10;
using VFrameworkComponents;

namespace VInvoiceAllocation {
    public class TVAddressForm : TVForm {
        public TVAddressPanel VAddressPanel1;

        private Container components;

        private SharedImageList1 sharedImageList11;

        protected internal ImageList BaseImageListSmall;

        /// <summary>
        /// If InitializeComponent throws, the base form is disposed before the exception leaves the
        /// constructor.
        /// </summary>
        public TVAddressForm() {
            var flag = false;
            try {
                InitializeComponent();
                flag = true;
            } finally {
                if (!flag) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The components container is the only resource this form releases itself.
        /// </summary>
        private void DoDispose() {
            if (components != null) {
                components.Dispose();
            }
        }

        /// <summary>
        /// ClientSize is 553 by 175, the same as the panel's size, so the docked panel fills the
        /// form exactly. ChildrenEnabled is false, so the panel's fields start disabled.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            var componentResourceManager = new ComponentResourceManager(typeof(TVAddressForm));
            VAddressPanel1 = new TVAddressPanel();
            base.SuspendLayout();
            sharedImageList11 = new SharedImageList1(components);
            BaseImageListSmall = sharedImageList11.NewImageList(components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            VAddressPanel1.AutoSize = true;
            VAddressPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            VAddressPanel1.ChildrenEnabled = false;
            VAddressPanel1.Dock = DockStyle.Fill;
            VAddressPanel1.EnablePostOfficeBox = false;
            VAddressPanel1.FirstWidth = 121;
            VAddressPanel1.FirstX = 110;
            VAddressPanel1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            VAddressPanel1.Location = new Point(0, 0);
            VAddressPanel1.MinimumSize = new Size(546, 160);
            VAddressPanel1.Name = "VAddressPanel1";
            VAddressPanel1.SecondWidth = 121;
            VAddressPanel1.SecondX = 425;
            VAddressPanel1.Size = new Size(553, 175);
            VAddressPanel1.TabIndex = 0;
            VAddressPanel1.VCountryRequired = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(553, 175);
            Controls.Add(VAddressPanel1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = SystemColors.ControlText;
            ID = "VAddressForm";
            Location = new Point(257, 107);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TVAddressForm";
            ShowInTaskbar = false;
            Text = "Address";
            Load += new EventHandler(TVAddressForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void TVAddressForm_Load(object sender, EventArgs e) {
            // Uses the first open form's icon, so another form must already be open.
            Icon = Application.OpenForms[0].Icon;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    DoDispose();
                } finally {
                    // Base disposal runs even when releasing the components fails.
                    base.Dispose(true);
                }
            } else {
                // When disposing is false, only the base runs and the components container is left
                // alone.
                base.Dispose(false);
            }
        }
    }
}
