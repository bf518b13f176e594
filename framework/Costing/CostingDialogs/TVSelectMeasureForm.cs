using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingDialogs
{
    /// <summary>
    /// Picks one or more measures (costing quantities) of a company whose code starts with the given code;
    /// measures the caller already lists are left out. A unique hit is taken without showing the dialog unless
    /// the caller forces it.
    /// </summary>
    public class TVSelectMeasureForm : VarCom10.TVForm
    {
        public DataGridView ItemsGrid;
        public Button OkButton;
        public Button Cancel_Button;
        private Panel mButtonPanel;
        private List<CostingQuantityShort> mBos = new List<CostingQuantityShort>();
        private List<CostingQuantityShort> mSelected = new List<CostingQuantityShort>();

        public TVSelectMeasureForm()
        {
            ItemsGrid = CostingDialogLayout.CreateGrid(this, "Code", "Description");
            mButtonPanel = CostingDialogLayout.CreateButtons(this, out OkButton, out Cancel_Button);
            Text = "Select measures";
            ID = "SelectMeasureForm";
        }

        /// <param name="onlyQuantityInCT">lists only the measures kept as quantities in cost types</param>
        /// <param name="multiSelect">allows picking several rows</param>
        public DialogResult ShowForm(string code, CompanyShort company, bool mustShow, List<CostingQuantityShort> alreadySelected, bool onlyQuantityInCT, bool multiSelect)
        {
            mBos = new List<CostingQuantityShort>();
            foreach (CostingQuantity quantity in CostingQuantity.GetCostingQuantities(company.ObjectID))
            {
                CostingQuantityShort q = quantity.CostingQuantityShort;
                if (q.Code.StartsWith(code ?? "") && (!onlyQuantityInCT || q.Type == CostingQuantityTypeEnum.cTQuantityInCT)
                    && (alreadySelected == null || !alreadySelected.Exists(a => a.Code == q.Code)))
                    mBos.Add(q);
            }
            mSelected = new List<CostingQuantityShort>();
            if (!mustShow && mBos.Count == 1)
            {
                mSelected.Add(mBos[0]);
                return DialogResult.OK;
            }
            ItemsGrid.MultiSelect = multiSelect;
            ItemsGrid.Rows.Clear();
            foreach (CostingQuantityShort q in mBos)
                ItemsGrid.Rows.Add(q.Code, q.Description.GetString());
            OkButton.Enabled = mBos.Count > 0;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
                foreach (DataGridViewRow row in ItemsGrid.SelectedRows)
                    mSelected.Insert(0, mBos[row.Index]);
            return result;
        }

        /// <summary>The measures of the last confirmed choice, in list order.</summary>
        public List<CostingQuantityShort> GetSelectedMeasures()
        {
            mSelected.Sort((a, b) => mBos.IndexOf(a) - mBos.IndexOf(b));
            return mSelected;
        }
    }
}
