/*
 * Keeps a list of a company's cost centres and shows it either in a DataTable, once ActivateTable
 * has built one, or directly in the DataGridView. New items come from a multi-select form. If the
 * user cancels that form while asking for the hierarchy view, the older hierarchy form is used
 * instead. After each addition the grid is rebuilt from mItems. When the direct grid has a third
 * column, it shows each cost centre's group in the company's default cost-centre hierarchy.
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
    public class MADialogCCGrid : MADialogGridTableBasic<CostCentreBase>
    {
        #region Methods

        /// <summary>
        /// Called through FillTableData for each row, and fills only columns 0 and 1 with code and
        /// description.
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
            // Hierarchies are queried on each rebuild; the first one flagged IsDefault is used,
            // and if none is flagged the third column stays empty.
            List<CostingHierarchy> hiers = CostingHierarchy.GetCostingHierarchies(HierarchyTypeEnum.CostCentre, mCompany.ObjectID);
            CostingHierarchy defaultHier = null;
            for (int i = 0; i < hiers.Count; ++i)
            {
                if (hiers[i].IsDefault)
                {
                    defaultHier = hiers[i];
                    break;
                }
            }

            // Table mode clears and refills all rows from mItems, then moves the current cell to
            // the first row if any exist.
            if (mTable != null)
            {
                mTable.Clear();

                foreach (CostCentreBase cc in mItems)
                {
                    FillTableData(cc, -1);
                }
                SelectFirst();
            }
            else
            {
                int k = 0;
                // RowCount equals the item count, so grid row k always shows mItems[k];
                // FillSelectedItems relies on this index mapping.
                mGridView.RowCount = mItems.Count;
                foreach (CostCentreBase cc in mItems)
                {
                    // Grids with two or three columns get code and description. With any other
                    // column count the cells are left untouched.
                    if (mGridView.Columns.Count == 2 || mGridView.Columns.Count == 3)
                    {
                        mGridView[0, k].Value = cc.Code;
                        mGridView[1, k].Value = cc.Description.GetString();
                    }
                    if (mGridView.Columns.Count == 3)
                    {
                        if (defaultHier == null)
                            mGridView[2, k].Value = "";
                        else
                        {
                            // A cost centre with no group in the default hierarchy gets an
                            // empty third cell.
                            mGridView[2, k].Value = "";
                            // Groups are scanned in order, and the first one belonging to the
                            // default hierarchy supplies the code. If none matches, the cell keeps
                            // the empty value set above.
                            int gCount = cc.OidCostingGroups.Count;
                            CostingGroup loc;
                            for (int j = 0; j < gCount; ++j)
                            {
                                loc = cc.GetGroup(j);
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

        public override void AddFromDialog()
        {
            // Opens the form in multi-select mode with no default text, hands it the current list,
            // and shows button2.
            mDialog.DefaultParameter("", mCompany.ObjectID);
            mDialog.AlreadySelectedCostCentreBases = mItems;
            mDialog.MultiSelect = true;
            mDialog.button2.Visible = true;
            DialogResult result = mDialog.ShowForm(true);
            if (result == DialogResult.OK)
            {
                // Each chosen cost centre is wrapped and appended to mItems. No duplicate check
                // happens here, so the whole grid is then rebuilt.
                List<CostCentreBase> ccs = mDialog.GetSelectedCCs();
                for (int i = 0; i < ccs.Count; ++i)
                {
                    mItems.Add(new CostCentreBase(ccs[i]));
                }
                BuildGrid();
            }
            else
            {
                // A Cancel with IsCallHierarchyDialog set switches to the older hierarchy form
                // rather than ending the add.
                if (result == DialogResult.Cancel && mDialog.IsCallHierarchyDialog)
                    AddFromDialogOld();
            }
        }

        /// <summary>
        /// old one with hierarchie
        /// </summary>
        public void AddFromDialogOld()
        {
            // The older form receives the company and the current items. Only an OK result appends
            // its selection and rebuilds the grid.
            if (mDialogOld.ShowCostCentreForm(mCompany, mItems) == DialogResult.OK)
            {
                List<CostCentreBase> ccs = mDialogOld.GetSelectedCostCentreBases();
                for (int i = 0; i < ccs.Count; ++i)
                {
                    mItems.Add(new CostCentreBase(ccs[i]));
                }
                BuildGrid();
            }
        }
        #endregion



        #region Ctor

        public MADialogCCGrid(DataGridView grid, CompanyShort company)
            : base(grid, company)
        {
            mDialog = null;

            mDialogOld = new TSelectCCHierarchyForm();
			mDialog = new TVTinyCCForm();
			// Starting with an empty list lets BuildGrid and AddFromDialog run before anything is
			// loaded.
			mItems = new List<CostCentreBase>();
        }
        #endregion



        #region Private Fields
        private TVTinyCCForm mDialog;
        /// <summary>
        /// The older hierarchy selection form, used only by AddFromDialogOld.
        /// </summary>
        private TSelectCCHierarchyForm mDialogOld;
        #endregion
    }
}
