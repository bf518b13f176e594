/*
 * Shows cost type bases for the document controller's current company in three columns: a code
 * made of the account code and the cost type code, a description, and a translated type name.
 * Items are added through a hierarchy selection form that works on full CostTypeBase objects, so
 * short items are expanded before the form opens and reduced again afterwards. LoadAll fills an
 * empty list with all of the company's records. Both BuildGrid paths use the same formatting,
 * whether a DataTable is active or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;
using CostingStringLists;

namespace MAGrids
{
    
    /// <summary>
    /// CTB obects are used, filter the company selects only CT items related to current company
    /// </summary>
    public class MADialogCTGrid : MADialogGridTableBasic<CostTypeBaseShort>, ILoading
    {
        #region Methods
        public override void AddFromDialog()
        {
            int i;
            List<CostTypeBase> ctbs = new List<CostTypeBase>();
            // Rebuilds the full list on every call from mItems, in the same order.
            for (i = 0; i < mItems.Count; ++i)
            {
                //load does not load the BOs oids so the SelectCC Dilaog
                //does not work with helper ccbShort objects
                ctbs.Add(new CostTypeBase(mItems[i].GetCostTypeBase()));
            }
            if (mDialog.ShowCostTypeForm(mCompany, ctbs, true) == DialogResult.OK)
            {
                // Each chosen record is appended as a CostTypeBaseShort taken from its
                // CostTypeBaseShortObj, and then the grid is rebuilt.
                List<CostTypeBase> list = mDialog.GetSelectedCostTypeBases();
                for (i = 0; i < list.Count; ++i)
                {
                    CostTypeBase loc = list[i];
                    mItems.Add(new CostTypeBaseShort(loc.CostTypeBaseShortObj));
                }

                BuildGrid();
            }
        }

        public override void FillTableDataImpl()
        {
            mDataRow[0] = MakeStr(mTableBo);
            mDataRow[1] = mTableBo.Description.GetString();
            // The CTBType enum value, cast to int, indexes the translated string list, so enum
            // order must match the list order.
            mDataRow[2] = mCTBTypes.Strings[(int)mTableBo.CTBType];
        }

        /// <summary>
        /// helper, builds text in the grid
        /// </summary>
        public string MakeStr(CostTypeBaseShort ct)
        {
            // The account code comes first, and a non-empty cost type code is appended after a
            // dash. For example, account "4000" with code "" gives "4000", and with code "01"
            // gives "4000-01".
            string s2 = ct.Code;
            string s1 = ct.Account.Code;
            string r;

            if (String.IsNullOrEmpty(s2))
                r = s1;
            else
                r = s1 + "-" + s2;
            return r;
        }

        public override void BuildGrid()
        {
            if (mItems == null)
                return;
            // Table mode clears and refills rows through FillTableDataImpl and then selects the
            // first row; direct mode writes cells by row index.
            if (mTable != null)
            {
                mTable.Clear();

                foreach (CostTypeBaseShort ct in mItems)
                {
                    FillTableData(ct, -1);
                }
                SelectFirst();
            }
            else
            {
                int k = 0;
                // Row k mirrors mItems[k], which keeps grid selection indices valid for
                // FillSelectedItems.
                mGridView.RowCount = mItems.Count;
                foreach (CostTypeBaseShort ct in mItems)
                {
                    mGridView[0, k].Value = MakeStr(ct);
                    mGridView[1, k].Value = ct.Description.GetString();
                    //fetch the enum from the stringlist by the index from the enum
                    mGridView[2, k].Value = mCTBTypes.Strings[(int)ct.CTBType];
                    ++k;
                }
            }
        }

        public virtual void LoadAll()
        {
            // Runs only when the list is empty, so repeated calls never duplicate rows or
            // overwrite user additions.
            if (mItems.Count <= 0)
            {
                CostTypeBaseFilter filter = new CostTypeBaseFilter();
                filter.OidCompany = mCompany.ObjectID;
                
                List<CostTypeBase> ctbs = CostTypeBase.GetCostTypeBases(filter);
                // Replaces mItems with a fresh list through the Items property before filling it.
                Items = new List<CostTypeBaseShort>();
                
                foreach (CostTypeBase ctb in ctbs)
                    Items.Add(new CostTypeBaseShort(ctb.CostTypeBaseShortObj));
                BuildGrid();
            }
        }
        #endregion



        #region Ctor

        /// <summary>
        /// The company is read from the controller once; later changes go through ChangeCompany.
        /// </summary>
        public MADialogCTGrid(DataGridView grid, VDocumentController controller, TVTranslator translator)
            : base(grid, controller.GetCurrentCompany())
        {
            // Registered with the translator under "CTBTypes", so the type column shows translated
            // names.
            mCTBTypes = new CTBTypeStringListActual(true);

            translator.Register(mCTBTypes, "CTBTypes");
            mDialog = new TSelectCCHierarchyForm();
			// Starts empty, so AddFromDialog and LoadAll can be called at once.
			mItems = new List<CostTypeBaseShort>();
        }
        #endregion



        #region Private Fields
        private CTBTypeStringListActual mCTBTypes;
        private TSelectCCHierarchyForm mDialog;
        #endregion

    }
}
