using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BaseWrapper;
using System.Windows.Forms;
using BasicCostingWrapper;
using CostingEditDialogs;
using VarCom10;

namespace MAGrids
{
    public class MADialogGridTableBasic<BoT> : MADialogGridTable<BoT> 
    {
        #region Methods
        //InitBasicComponents properties
        public bool HasItems
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Calling this getter changes nothing; HasSelectedItems below refills
                // mSelectedItems first.
                return mItems != null && mItems.Count > 0;
            }
        }

        public bool HasSelectedItems
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Refills mSelectedItems from the grid's selected rows as a side effect.
                FillSelectedItems();
                return mSelectedItems != null && mSelectedItems.Count > 0;
            }
        }

        public virtual void BuildGrid()
        {
        }

        public virtual void AddFromDialog()
        {
        }

        public virtual void ChangeCompany(CompanyShort company)
        {
            // The same company id is a no-op; a different one only swaps the reference and does
            // not rebuild the grid.
            if (mCompany.ObjectID == company.ObjectID)
                return;
            mCompany = company;
        }

        /// <summary>
        /// Does not have to be called to access the selected BOs
        /// if SelectedBOs are needed return the mSelectedBos
        /// before it is emptied
        /// </summary>
        public void FillSelectedItems()
        {
            // mSelectedItems is never created here, so a caller must set SelectedItems before
            // using selection.
            if (mSelectedItems == null)
            {
                System.Windows.Forms.MessageBox.Show("Selected Items not initialized");
                return;
            }
            mSelectedItems.Clear();
            foreach (DataGridViewRow row in mGridView.SelectedRows)
            {
                // The grid row index is used as the index into mItems, so grid rows must stay in
                // the same order as mItems.
                mSelectedItems.Add(mItems[row.Index]);
            }
        }

        public void Empty()
        {
            if (mItems != null)
                mItems.Clear();
            if (mSelectedItems != null)
                mSelectedItems.Clear();
            // mTable exists only after ActivateTable has run; without it the grid rows are cleared directly.
            if (mTable != null)
                mTable.Rows.Clear();
            else
                mGridView.Rows.Clear();
        }
        /// <summary>
        /// implicit presupposes Items have been filled already
        /// </summary>
        public void SelectFirst()
        {
            // Moves the grid to the first cell of the first row whenever the item list is
            // non-empty.
            if (HasItems)
                mGridView.CurrentCell = mGridView[0,0];
        }
        /// <summary>
        /// get the item the user is on now
        /// gets a zero based number
        /// if no row is current, 0 is returned when there are items, otherwise -1
        /// </summary>
        public int GetCurrentRow()
        {
            if (this.mGridView.CurrentRow == null)
            {
                // With no current row, 0 stands for the first item, and -1 means there are no
                // items.
                if (this.mItems != null && this.mItems.Count > 0)
                    return 0;
                else
                    return -1;
            }
            return this.mGridView.CurrentRow.Index;
        }
        #endregion



        #region Access to local Properties
        public List<BoT> Items
        {
            get
            {
                return mItems;
            }
            set
            {
                mItems = value;
            }
        }

        public List<BoT> SelectedItems
        {
            get
            {
                return mSelectedItems;
            }
            set
            {
                mSelectedItems = value;
            }
        }

        #endregion


        #region Ctor

        public MADialogGridTableBasic()
        {
        }

        public MADialogGridTableBasic(DataGridView grid, CompanyShort company)
            : base(grid)
        {
            mCompany = company;
        }

        #endregion


        protected CompanyShort mCompany;
        
        protected List<BoT> mItems;
        protected List<BoT> mSelectedItems;
    }
}
