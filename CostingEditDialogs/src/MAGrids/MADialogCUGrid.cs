/*
 * Keeps a list of cost units for a grid and shows each one as code, description and, optionally,
 * its group code in the company's default cost unit hierarchy. AddFromDialog opens a multi-select
 * dialog that is given the current items, appends copies of the picked cost units and then calls
 * BuildGrid. BuildGrid fills the DataTable through FillTableData when ActivateTable has created
 * one, and otherwise writes the DataGridView cells directly. The company comes from the controller
 * at construction, and mItems starts as an empty list.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;



namespace MAGrids
{
    public class MADialogCUGrid : MADialogGridTableBasic<CostUnitShort>
    {
        #region Methods
        public override void AddFromDialog()
        {
            mDialog.DefaultParameter("", mCompany.ObjectID);
            mDialog.MultiSelect = true;
            // The dialog receives the same list instance as mItems, not a copy.
            mDialog.AlreadySelectedCostUnitShorts = mItems;
            DialogResult result = DialogResult.Cancel;
            try
            {
                // A VException shows a message and leaves mItems unchanged.
                result = mDialog.ShowForm(true);
            }
            catch (VException)
            {
                MessageBox.Show("unknown error...");
                return;
            }
            // Any result other than OK leaves the list and the grid as they were.
            if (result == DialogResult.OK)
            {
                List<CostUnitShort> cus = mDialog.GetSelectedCUs();
                for (int i = 0; i < cus.Count; ++i)
                {
                    // Picks are appended after the existing items, so earlier rows keep their
                    // indexes.
                    mItems.Add(new CostUnitShort(cus[i]));
                }
                BuildGrid();
            }
        }

        /// <summary>
        /// Only the first two table columns are set here; a third column, if the table has one,
        /// gets no value.
        /// </summary>
        public override void FillTableDataImpl()
        {
            mDataRow[0] = mTableBo.Code;
            mDataRow[1] = mTableBo.Description.GetString();
        }

        public override void BuildGrid()
        {
            if (mItems == null)
                return;
            // The first hierarchy marked as default supplies the group code for the third column.
            List<CostingHierarchy> hiers = CostingHierarchy.GetCostingHierarchies(HierarchyTypeEnum.CostUnit, mCompany.ObjectID);
            CostingHierarchy defaultHier = null;
            // The hierarchies are fetched on every rebuild, even though only the direct-grid path
            // below uses defaultHier.
            for (int i = 0; i < hiers.Count; ++i)
            {
                if (hiers[i].IsDefault)
                {
                    defaultHier = hiers[i];
                    break;
                }
            }

            // The rows are rebuilt in mItems order, so row indexes keep matching item indexes.
            if (mTable != null)
            {
                mTable.Clear();

                foreach (CostUnitShort cu in mItems)
                {
                    FillTableData(cu, -1);
                }
                SelectFirst();
            }
            else
            {
                int k = 0;
                // With no table, the grid rows are written directly; only grids with 2 or 3
                // columns get data.
                mGridView.RowCount = mItems.Count;
                foreach (CostUnitShort cu in mItems)
                {
                    // A grid with four columns still gets its row count set, but no cell values.
                    if (mGridView.Columns.Count == 2 || mGridView.Columns.Count == 3)
                    {
                        mGridView[0, k].Value = cu.Code;
                        mGridView[1, k].Value = cu.Description.GetString();
                    }
                    if (mGridView.Columns.Count == 3)
                    {
                        // With no default hierarchy, the third column is blank for every row.
                        if (defaultHier == null)
                            mGridView[2, k].Value = "";
                        else
                        {
                            // Loads the full cost unit for each row to read its groups, so there
                            // is one fetch per row.
                            CostUnit loc1 = CostUnit.GetCostUnit(cu.ObjectID);
                            mGridView[2, k].Value = "";
                            // If a unit has groups in two hierarchies and one of them is the
                            // default, that group's code is shown; only the first match counts.
                            int gCount = loc1.OidCostingGroups.Count;
                            CostingGroup loc;
                            for (int j = 0; j < gCount; ++j)
                            {
                                loc = loc1.GetGroup(j);
                                if (loc.OidHierarchy == defaultHier.ObjectID)
                                {
                                    mGridView[2, k].Value = loc.Code;
                                    break;
                                }
                            }
                        }
                    }
                    ++k;
                }
            }
        }
        #endregion



        #region Ctor

        public MADialogCUGrid(DataGridView grid, VDocumentController controller)
            : base(grid, controller.GetCurrentCompany())
        {

            mDialog = new TVTinyCUForm();
            mItems = new List<CostUnitShort>();

        }
        #endregion



        #region Private Fields
        /// <summary>
        /// The dialog is created once and reused by each AddFromDialog call, so settings such as
        /// MultiSelect carry over.
        /// </summary>
        private TVTinyCUForm mDialog;
        #endregion
    }
}
