using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingDialogs
{
    /// <summary>
    /// Picks one formula list of a company whose code starts with the given code. A unique hit is taken without
    /// showing the dialog unless the caller forces it.
    /// </summary>
    public class TVSelectFormulaForm : VarCom10.TVForm
    {
        public DataGridView ItemsGrid;
        public Button OkButton;
        public Button Cancel_Button;
        private Panel mButtonPanel;
        private List<FormulaList> mBos = new List<FormulaList>();
        private FormulaList mSelected;

        public TVSelectFormulaForm()
        {
            ItemsGrid = CostingDialogLayout.CreateGrid(this, "Code", "Description");
            mButtonPanel = CostingDialogLayout.CreateButtons(this, out OkButton, out Cancel_Button);
            ItemsGrid.MultiSelect = false;
            Text = "Select formula";
            ID = "SelectFormulaForm";
        }

        public DialogResult ShowForm(string code, CompanyShort company, bool mustShow)
        {
            mBos = FormulaList.GetFormulaLists(company.ObjectID).FindAll(f => f.Code.StartsWith(code ?? ""));
            mSelected = null;
            if (!mustShow && mBos.Count == 1)
            {
                mSelected = mBos[0];
                return DialogResult.OK;
            }
            ItemsGrid.Rows.Clear();
            foreach (FormulaList f in mBos)
                ItemsGrid.Rows.Add(f.Code, f.Description);
            OkButton.Enabled = mBos.Count > 0;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK && ItemsGrid.CurrentRow != null)
                mSelected = mBos[ItemsGrid.CurrentRow.Index];
            return result;
        }

        /// <summary>The formula list of the last confirmed choice.</summary>
        public FormulaList GetSelectedFormula()
        {
            return mSelected;
        }
    }
}
