/*
 * Shows the hierarchy of one budget as a tree in a table-backed grid. ShowHierarchy loads the top
 * level, or the children of one group, for the budget and for the hierarchy set through Hierarchy.
 * ToggleCurrentListEntry then inserts or removes a group's children just below it. mItems and the
 * table rows are kept in step, so grid row i stands for mItems[i]. PosToOid, OpenAll, CollapseAll
 * and the image callback all index by that rule. Every load passes the hierarchy oid, the budget
 * oid and mIsOneIsCostCentre, so Hierarchy has to be set before ShowHierarchy, and ShowHierarchy
 * has to run before any toggling.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using VarCom10;
using VWE.Framework.Base.Controls;

using BaseWrapper;
using BasicCostingWrapper;

using FrameworkWrapper;

using CostingDialogs;

namespace MAGrids
{
    /// <summary>
    /// Budget version of the hierarchy tree; entries carry head, note and amount for one budget,
    /// and mIsOneIsCostCentre is passed to every load.
    /// </summary>
    public class MABudgetHierarchyGrid : MADialogGridTableBasic<BasicCostingWrapper.HierarchyEntry>
    {
        /// <summary>
        /// Set only through the Hierarchy property, and ShowHierarchy refuses to load while it is
        /// empty. Setting it does not change mHierarchyCode.
        /// </summary>
        private string mHierarchyOid;
        /// <summary>
        /// Stored by ShowHierarchy and reused by ToggleCurrentListEntry and PosHasGroups, so later
        /// loads stay on the same budget.
        /// </summary>
        private string mBudgetOid;
        private string mHierarchyCode;

        /// <summary>
        /// Icons are taken from this list by fixed index, so every index used in
        /// Grid_DrawImageInCell must exist in it.
        /// </summary>
        private System.Windows.Forms.ImageList mPictures;

        /// <summary>
        /// Passed unchanged to every GetBudgetHierarchyEntriesForParent call. Changing it does not
        /// reload the grid, so rows already shown keep what the old value loaded until
        /// ShowHierarchy runs again.
        /// </summary>
        private bool mIsOneIsCostCentre;

        public MABudgetHierarchyGrid(DataGridView grid, CompanyShort company, ImageList pics)
        : base(grid, company)
        {
            // The list starts empty; rows enter it only through ShowHierarchy or by opening a
            // group.
            mItems = new List<HierarchyEntry>();
            mPictures = pics;
        }

        public MABudgetHierarchyGrid()
        {
        }

        /// <summary>
        /// No selection dialog here; the hierarchy oid has to be known before ShowHierarchy is
        /// called.
        /// </summary>
        public virtual void AddFromDialog(BasicCostingWrapper.HierarchyTypeEnum type)
        {
        }

        public virtual void ShowHierarchy(string oidBudget)
        {
            // An empty group oid asks for the top level of the hierarchy.
            ShowHierarchy(oidBudget, "");
        }

        /// <summary>
        /// An empty group oid loads the top level. The budget oid is stored before it is checked,
        /// and the grid is cleared before the hierarchy check, so a missing hierarchy leaves the
        /// grid empty.
        /// </summary>
        public virtual void ShowHierarchy(string oidBudget, string oidHierarchyGroup)
        {
            mBudgetOid = oidBudget;
            if (string.IsNullOrEmpty(oidBudget))
            {
                MessageBox.Show("BudgetOid is missing");
                return;
            }
            mItems.Clear();
            mTable.Clear();
            if (string.IsNullOrEmpty(mHierarchyOid))
            {
                MessageBox.Show("HierachyOid is missing");
                return;
            }
            // Only the direct children of the given group are loaded; deeper levels come later
            // when groups are opened.
            List<BasicCostingWrapper.HierarchyEntry> bos = BasicCostingWrapper.HierarchyEntry.GetBudgetHierarchyEntriesForParent(oidHierarchyGroup, mHierarchyOid, mBudgetOid, mIsOneIsCostCentre);
            for (int i = 0;i < bos.Count;i++)
            {
                mItems.Add(bos[i]);
                // Passing -1 adds the row after the existing ones, so the table order matches
                // mItems. ToggleCurrentListEntry passes an explicit position instead.
                FillTableData(bos[i], -1);
            }
        }

        /// <summary>
        /// Writes columns 0 to 4 from mTableBo. Column 5 gets no value here; what it shows comes
        /// from Grid_DrawImageInCell.
        /// </summary>
        public override void FillTableDataImpl()
        {
            mDataRow[0] = mTableBo.Code;
            mDataRow[1] = mTableBo.Description;

            mDataRow[2] = mTableBo.Head;
            mDataRow[3] = mTableBo.Note;

            decimal amount = mTableBo.Amount;
            mDataRow[4] = amount;
        }

        /// <summary>
        /// Rebuilds the table from mItems in list order, so groups that were opened stay open with
        /// their children. Without a table it does nothing.
        /// </summary>
        public override void BuildGrid()
        {
            if (mItems != null)
            {
                if (mTable != null)
                {
                    mTable.Clear();

                    foreach (BasicCostingWrapper.HierarchyEntry bo in mItems)
                    {
                        FillTableData(bo, -1);
                    }
                    SelectFirst();
                }
            }
        }

        /// <summary>
        /// Moves the current cell to the row whose group or item oid matches; if there is no match,
        /// or the oid is empty, the selection stays as it was.
        /// </summary>
        public void PosToOid(string oid)
        {
            if (string.IsNullOrEmpty(oid))
                return;
            // Starts at -1 so that after the increment i is the index of the entry being checked,
            // which is also its grid row.
            int i = -1;
            bool found = false;
            foreach (HierarchyEntry hierEntry in mItems)
            {
                i++;
                // A group is matched by its group oid and a leaf by its item oid, so one oid can
                // select either kind of row.
                if (hierEntry.IsGroup)
                {
                    if (hierEntry.HierarchyGroup.ObjectID == oid)
                    {
                        found = true;
                        break;
                    }
                }
                else
                {
                    if (hierEntry.HierarchyItem.ObjectID == oid)
                    {
                        found = true;
                        break;
                    }
                }
            }

            if (found)
                mGridView.CurrentCell = mGridView[0, i];
        }

        /// <summary>
        /// Acts on the current row only. A leaf row is ignored, and a group row is opened or closed
        /// depending on its IsClosed flag.
        /// </summary>
        public void ToggleCurrentListEntry()
        {
            int iRow, i;

            if (mItems[GetCurrentRow()].IsGroup)
            {
                using (VarCom10.VWaitCursor wc = new VarCom10.VWaitCursor())
                {
                    iRow = GetCurrentRow();
                    // The group's depth is taken before any change; closing uses it to find where
                    // the group's subtree ends.
                    int depth = mItems[GetCurrentRow()].GetDepth();

                    if (mItems[GetCurrentRow()].IsClosed)
                    {
                        // Open selected entry
                        try
                        {
                            // An unsaved group has nothing to load, so this returns before
                            // IsClosed is flipped and the group stays closed.
                            if (mItems[GetCurrentRow()].HierarchyGroup.IsNew())
                            {
                                return;
                            }
                            // Loads the group's direct children for the same hierarchy, budget and
                            // flag as the top level.
                            List<HierarchyEntry> entries
                                = BasicCostingWrapper.HierarchyEntry.GetBudgetHierarchyEntriesForParent(mItems[GetCurrentRow()].HierarchyGroup.ObjectID, mHierarchyOid, mBudgetOid, mIsOneIsCostCentre);
                            for (i = 0;i < entries.Count;i++)
                            {
                                // Each child goes right after the previous one. For example, a
                                // group at row 3 with two children puts them at rows 4 and 5, in
                                // both mItems and the table.
                                iRow++;
                                mItems.Insert(iRow, entries[i]);
                                FillTableData(entries[i], iRow);
                            }
                        }
                        catch (BaseWrapper.VException)
                        {
                        }
                    }
                    else // close
                    {
                        iRow++;
                        if (iRow < mItems.Count)
                        {
                            // Removes rows while they are deeper than the group. For example, a
                            // depth-1 group at row 2 followed by depth-2 rows 3 and 4 and a
                            // depth-1 row 5 loses rows 3 and 4, while row 5 stays; opened
                            // subgroups are removed with their children.
                            while (iRow < mItems.Count && mItems[iRow].GetDepth() > depth)
                            {
                                // The table row and the item are removed at the same index, so the
                                // two lists stay aligned.
                                mTable.Rows.RemoveAt(iRow);
                                mItems.RemoveAt(iRow);
                                if (iRow >= mItems.Count)
                                    break;
                            }
                        }
                    }

                    // Rows change only below the group, so the current row still points at it and
                    // its state can be flipped to match what was just done.
                    if (mItems[GetCurrentRow()].IsGroup)
                    {
                        mItems[GetCurrentRow()].IsClosed = !mItems[GetCurrentRow()].IsClosed;
                    }
                }
            }
        }

        /// <summary>
        /// Walks forward while the list grows, so children inserted by opening a group are reached
        /// later in the same loop and the whole tree opens. Each toggle works on the current cell,
        /// so the cell is moved first.
        /// </summary>
        public void OpenAll()
        {
            int i;
            using (VarCom10.VWaitCursor wc = new VarCom10.VWaitCursor())
            {
                i = 0;
                if (0 >= mItems.Count)
                    return;
                do
                {
                    if (mItems[i].IsGroup)
                    {
                        if (mItems[i].IsClosed)
                        {
                            mGridView.CurrentCell = mGridView[0, i];
                            ToggleCurrentListEntry();
                        }
                    }
                    i++;
                }
                while (i < mItems.Count);
            }
        }

        /// <summary>
        /// Walks backwards so closing a group only removes rows after index i and the indexes still
        /// to be visited stay valid.
        /// </summary>
        public void CollapseAll()
        {
            for (int i = mItems.Count - 1;i >= 0;i--)
            {
                if (mItems[i].IsGroup)
                {
                    if (!mItems[i].IsClosed)
                    {
                        mGridView.CurrentCell = mGridView[0, i];
                        ToggleCurrentListEntry();
                    }
                }
            }
        }

        /// <summary>
        /// The bool is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PosHasGroups()
        {
            int i;
            List<BasicCostingWrapper.HierarchyEntry> list = BasicCostingWrapper.HierarchyEntry.GetBudgetHierarchyEntriesForParent(mItems[GetCurrentRow()].HierarchyGroup.ObjectID, mHierarchyOid, mBudgetOid, mIsOneIsCostCentre);
            if (list.Count == 0)
                return false;

            for (i = 0;i < list.Count;i++)
            {
                if (list[i].IsGroup)
                    return true;
            }
            return false;
        }

        public void Grid_DrawImageInCell(System.Object sender, VWE.Framework.Base.Controls.DrawImageInCellEventArgs e)
        {

            // Zero value that the amount is compared against for column 5.
            decimal aDecimal = 0;
            // Needs at least one item; the row index is used without a range check.
            if (this.HasItems)
            {
                HierarchyEntry hierEntry = mItems[e.RowIndex];
                if (e.ColumnIndex == 0)
                {
                    // The base icon is set first so its width can drive the indent before the
                    // final icon replaces it. For example, a 20-pixel icon at depth 3 gives an
                    // offset of 60.
                    e.CellImage = mPictures.Images[46];
                    e.DrawOffset = e.CellImage.Width * hierEntry.GetDepth();

                    if (hierEntry.IsGroup)
                    {
                        // A closed group gets one icon when it is saved and empty and another
                        // otherwise; an open group and a leaf each get their own.
                        if (hierEntry.IsClosed)
                        {
                            if (!hierEntry.IsNew() && hierEntry.HierarchyGroup.IsEmpty())
                            {
                                e.CellImage = mPictures.Images[23];
                            }
                            else
                            {
                                e.CellImage = mPictures.Images[103];
                            }
                        }
                        else
                        {
                            e.CellImage = mPictures.Images[24];
                        }
                    }
                    else
                    {
                        e.CellImage = mPictures.Images[7];
                    }
                }
                // Column 5 marks the amount: one icon when it is not zero, and two different icons
                // for zero depending on IsRowExistsByZeroTotal.
                if (e.ColumnIndex == 5)
                {
                    if (hierEntry.Amount == aDecimal)
                    {
                        if (hierEntry.IsRowExistsByZeroTotal)
                        {
                            e.CellImage = mPictures.Images[112];
                        }
                        else
                        {
                            e.CellImage = mPictures.Images[111];
                        }
                    }
                    else
                    {
                        var aDecimal1 = aDecimal;
                        if (hierEntry.Amount !=aDecimal1)
                        {
                            e.CellImage = mPictures.Images[110];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the oid as given, without looking up a code and without reloading the grid.
        /// </summary>
        public string Hierarchy
        {
            get
            {
                return mHierarchyOid;
            }
            set
            {
                mHierarchyOid = value;
            }
        }

        /// <summary>
        /// Kept apart from Hierarchy, so a caller that changes the hierarchy has to set the code as
        /// well.
        /// </summary>
        public string HierarchyCode
        {
            get
            {
                return mHierarchyCode;
            }
            set
            {
                mHierarchyCode = value;
            }
        }

        public bool IsOneIsCostCentre
        {
            // The bool is marshalled as a single byte in both directions.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsOneIsCostCentre;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mIsOneIsCostCentre = value;
            }
        }
    }
}
