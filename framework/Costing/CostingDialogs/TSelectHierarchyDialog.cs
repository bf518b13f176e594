using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingDialogs
{
    /// <summary>
    /// Picks one hierarchy of a kind of a company; the default hierarchy is preselected.
    /// </summary>
    public class TSelectHierarchyDialog : VarCom10.TVForm
    {
        public DataGridView ItemsGrid;
        public Button OkButton;
        public Button Cancel_Button;
        private Panel mButtonPanel;
        private List<CostingHierarchy> mHierarchies = new List<CostingHierarchy>();

        public TSelectHierarchyDialog()
        {
            ItemsGrid = CostingDialogLayout.CreateGrid(this, "Code", "Description");
            mButtonPanel = CostingDialogLayout.CreateButtons(this, out OkButton, out Cancel_Button);
            Text = "Select hierarchy";
            ID = "SelectHierarchyDialog";
        }

        /// <summary>Lists the hierarchies of that kind of the company.</summary>
        public void SetCompanyAndType(CompanyShort company, HierarchyTypeEnum type)
        {
            mHierarchies = CostingHierarchy.GetCostingHierarchies(type, company.ObjectID);
            ItemsGrid.Rows.Clear();
            foreach (CostingHierarchy hierarchy in mHierarchies)
                ItemsGrid.Rows.Add(hierarchy.Code, hierarchy.Description);
            int preset = mHierarchies.FindIndex(h => h.IsDefault);
            if (preset >= 0)
                ItemsGrid.CurrentCell = ItemsGrid[0, preset];
            OkButton.Enabled = mHierarchies.Count > 0;
        }

        /// <summary>The hierarchy of the current row; null when none is listed.</summary>
        public CostingHierarchy GetSelectedHierarchy()
        {
            int row = ItemsGrid.CurrentRow == null ? 0 : ItemsGrid.CurrentRow.Index;
            return row < mHierarchies.Count ? mHierarchies[row] : null;
        }
    }
}
