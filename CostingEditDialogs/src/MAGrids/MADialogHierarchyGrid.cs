/*
 * Shows the entries of one costing hierarchy as a tree flattened into a list. mItems and the table
 * rows stay index-aligned. The top level is loaded for the chosen hierarchy, and toggling a group
 * either inserts its children directly below it or removes the deeper rows that follow it. The
 * hierarchy is chosen in a selection dialog or set through the Hierarchy property, and
 * ShowHierarchy reloads the top level from it. Cell painting indents column 0 by depth and picks
 * an icon from the image list according to the entry's group state.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;

using VarCom10;
using VWE.Framework.Base.Controls;

using BaseWrapper;
using BasicCostingWrapper;

using FrameworkWrapper;

using CostingDialogs;

namespace MAGrids
{
   public class MADialogHierarchyGrid : MADialogGridTableBasic<BasicCostingWrapper.HierarchyEntry>
   {
      private TSelectHierarchyDialog mDialog;

      /// <summary>
      /// Oid of the shown hierarchy; while it is empty, ShowHierarchy leaves the grid empty.
      /// </summary>
      private string mHierarchyOid;
      private string mHierarchyCode;

      private ImageList mPictures;

      public MADialogHierarchyGrid(DataGridView grid, CompanyShort company, ImageList pics)
      : base (grid, company)
      {
         mDialog = new TSelectHierarchyDialog();
         mItems = new List<HierarchyEntry>();
         mPictures = pics;
      }

      public MADialogHierarchyGrid()
      {
      }

      /// <summary>
      /// On OK, the chosen hierarchy's oid and code are stored and the list and table are cleared.
      /// The top-level entries, requested with an empty parent oid, are then appended in order.
      /// </summary>
      public virtual void AddFromDialog(BasicCostingWrapper.HierarchyTypeEnum type)
      {
         mDialog.SetCompanyAndType(mCompany, type);

         if (mDialog.ShowDialog() == DialogResult.OK)
         {
            mHierarchyOid = mDialog.GetSelectedHierarchy().ObjectID;
            mHierarchyCode = mDialog.GetSelectedHierarchy().Code;

            mItems.Clear();
            mTable.Clear();

            List<BasicCostingWrapper.HierarchyEntry> bos = BasicCostingWrapper.HierarchyEntry.GetHierarchyEntriesForParent("", mHierarchyOid);
            for (int i = 0;i < bos.Count;i++)
            {
               mItems.Add(bos[i]);
               FillTableData(bos[i], -1);
            }
         }
      }

      public virtual void ShowHierarchy()
      {
         mItems.Clear();
         mTable.Clear();

         if (!String.IsNullOrEmpty(mHierarchyOid))
         {
            List<BasicCostingWrapper.HierarchyEntry> bos = BasicCostingWrapper.HierarchyEntry.GetHierarchyEntriesForParent("", mHierarchyOid);
            for (int i = 0;i < bos.Count;i++)
            {
               mItems.Add(bos[i]);
               FillTableData(bos[i], -1);
            }
         }
      }

      public override void FillTableDataImpl()
      {
         mDataRow[0] = mTableBo.Code;
         mDataRow[1] = mTableBo.Description;
      }

      /// <summary>
      /// Only the bound-table path exists here; without mTable nothing is drawn.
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
      /// Opens or closes the group at the current row; rows that are not groups are ignored.
      /// </summary>
      public void ToggleCurrentListEntry()
      {
         int iRow, i;

         if (mItems[GetCurrentRow()].IsGroup)
         {
            using (VarCom10.VWaitCursor wc = new VarCom10.VWaitCursor())
            {
               iRow = GetCurrentRow();
               int depth = mItems[GetCurrentRow()].GetDepth();

               if (mItems[GetCurrentRow()].IsClosed)
               {
                  // Open selected entry
                  try
                  {
                     // A new group is left closed and nothing is loaded, and the return also skips
                     // the IsClosed flip below.
                     if (mItems[GetCurrentRow()].HierarchyGroup.IsNew())
                     {
                        return;
                     }
                     List<HierarchyEntry> entries
                         = BasicCostingWrapper.HierarchyEntry.GetHierarchyEntriesForParent(mItems[GetCurrentRow()].HierarchyGroup.ObjectID, mHierarchyOid);

                     // Children go directly below the group in the order returned, each inserted
                     // into mItems and the table at the same index. For example, a group at row 2
                     // with three children fills rows 3, 4 and 5.
                     for (i = 0;i < entries.Count;i++)
                     {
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
                  // Closing removes each following row that is deeper than the group and stops at
                  // the first row of the same or lower depth, so open descendants at all levels
                  // are removed too. For example, a depth-1 group at row 2 followed by rows of
                  // depth 2, 3 and 1 loses rows 3 and 4. The item and the table row are removed
                  // together to keep them aligned.
                  iRow++;
                  if (iRow < mItems.Count)
                  {
                     while (iRow < mItems.Count && mItems[iRow].GetDepth() > depth)
                     {
                        mTable.Rows.RemoveAt(iRow);
                        mItems.RemoveAt(iRow);
                        if (iRow >= mItems.Count)
                           break;
                     }
                  }
               }

               if (mItems[GetCurrentRow()].IsGroup)
               {
                  // This flip is also reached after a load that threw a VException, because that
                  // exception is caught above.
                  mItems[GetCurrentRow()].IsClosed = !mItems[GetCurrentRow()].IsClosed;
               }
            }
         }
      }

      public void Grid_DrawImageInCell(System.Object sender, VWE.Framework.Base.Controls.DrawImageInCellEventArgs e)
      {
         if (e.ColumnIndex == 0 && e.RowIndex >= 0)
         {
            HierarchyEntry hierEntry = mItems[e.RowIndex];
            // The indent step is the width of image 46, taken before the icon is replaced,
            // multiplied by the entry's depth.
            e.CellImage = mPictures.Images[46];
            e.DrawOffset = e.CellImage.Width * hierEntry.GetDepth();

            if (hierEntry.IsGroup)
            {
               if (hierEntry.IsClosed)
               {
                  // A closed group gets image 23 only when the entry is not new and its group is
                  // empty; new or non-empty closed groups get image 103.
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
      }

      /// <summary>
      /// Setting the hierarchy oid also takes over its code (empty for an empty oid).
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
            mHierarchyCode = String.IsNullOrEmpty(value) ? "" : BasicCostingWrapper.CostingHierarchy.GetCostingHierarchy(value).Code;
         }
      }

      /// <summary>
      /// Setting the code alone leaves the oid unchanged, unlike the Hierarchy setter.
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
   }
}
