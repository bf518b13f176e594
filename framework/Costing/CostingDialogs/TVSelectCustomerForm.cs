using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingDialogs
{
    /// <summary>
    /// Picks one customer (debtor) of a company from the customers whose code starts with the filter's code;
    /// customers the caller already lists are left out. A unique hit is taken without showing the dialog
    /// unless the caller forces it.
    /// </summary>
    public class TVSelectCustomerForm : VarCom10.TVForm
    {
        public DataGridView ItemsGrid;
        public Button OkButton;
        public Button Cancel_Button;
        private Panel mButtonPanel;
        private List<KoreCustomerShort> mBos = new List<KoreCustomerShort>();
        private KoreCustomerShort mSelected;

        public TVSelectCustomerForm()
        {
            ItemsGrid = CostingDialogLayout.CreateGrid(this, "Code", "Name");
            mButtonPanel = CostingDialogLayout.CreateButtons(this, out OkButton, out Cancel_Button);
            Text = "Select customer";
            ID = "SelectCustomerForm";
        }

        public DialogResult ShowForm(KoreCustomerFilter filter, CompanyShort company, bool mustShow)
        {
            return ShowForm(filter, company, mustShow, null);
        }

        public DialogResult ShowForm(KoreCustomerFilter filter, CompanyShort company, bool mustShow, List<KoreCustomerShort> alreadySelected)
        {
            if (company != null && string.IsNullOrEmpty(filter.OidFirma))
                filter.OidFirma = company.ObjectID;
            mBos = KoreCustomerShort.GetKoreCustomerShorts(filter);
            if (alreadySelected != null)
                mBos.RemoveAll(c => alreadySelected.Exists(a => a != null && a.ObjectID == c.ObjectID));
            if (!mustShow && mBos.Count == 1)
            {
                mSelected = mBos[0];
                return DialogResult.OK;
            }
            ItemsGrid.Rows.Clear();
            foreach (KoreCustomerShort customer in mBos)
                ItemsGrid.Rows.Add(customer.Code, customer.Description);
            OkButton.Enabled = mBos.Count > 0;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                int row = ItemsGrid.CurrentRow == null ? 0 : ItemsGrid.CurrentRow.Index;
                mSelected = mBos.Count > row ? mBos[row] : null;
            }
            return result;
        }

        /// <summary>The customer of the last confirmed choice; null before any.</summary>
        public KoreCustomerShort GetSelectedCustomer()
        {
            return mSelected;
        }
    }
}
