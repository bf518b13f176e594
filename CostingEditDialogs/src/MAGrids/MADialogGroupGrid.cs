/*
 * Lists costing groups in a dialog grid. Groups picked in a hierarchy selection form are merged
 * into the item list, either by dropping those already present or by replacing the whole list, and
 * then the grid is redrawn. With a bound DataTable the rows go through FillTableData; otherwise
 * the DataGridView cells are written directly. Both paths accept a three-column layout or a
 * four-column one with a depth column, and they look up each group's hierarchy to show its code.
 */
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using VarCom10;

using BasicCostingWrapper;
using BaseWrapper;
using CostingEditDialogs;

namespace MAGrids
{
   public class MADialogGroupGrid : MADialogGridTableBasic<BasicCostingWrapper.CostingGroup>
   {
      private CostingEditDialogs.TSelectCCHierarchyForm mDialog;

      public MADialogGroupGrid(System.Windows.Forms.DataGridView grid, CompanyShort company)
      : base(grid, company)
      {
         // The parameterless constructor creates no dialog, so AddFromDialog depends on this
         // constructor having been used.
         mDialog = new TSelectCCHierarchyForm();
         mItems = new List<CostingGroup>();
      }

      public MADialogGroupGrid()
      {
      }

      /// <summary>
      /// Merges bos into the items and rebuilds the grid. Without psync, any entry of bos that
      /// IsEqual to an existing item is dropped first. The outer loop runs backwards so that
      /// RemoveAt does not shift entries still to be checked. With psync no check runs and Items is
      /// reset to a new empty list, so the selection replaces the old content. The removals change
      /// the caller's bos list itself.
      /// </summary>
      public void RemoveDoubleItems([MarshalAs(UnmanagedType.U1)] bool psync, List<CostingGroup> bos)
      {
         int i, j;

         if (!psync)
         {
            for (i = bos.Count - 1;i >= 0;i--)
            {
               for (j = 0;j < Items.Count;j++)
               {
                  if (bos[i].IsEqual(Items[j]))
                  {
                     bos.RemoveAt(i);
                     break;
                  }
               }
            }
         }
         else
            Items = new List<CostingGroup>();

         for (i = 0;i < bos.Count;i++)
         {
            // Each selected group is wrapped in a new CostingGroup before it is added.
            mItems.Add(new BasicCostingWrapper.CostingGroup(bos[i]));
         }

         BuildGrid();
      }

      /// <summary>
      /// Opens the group selection form that matches e and merges its selection only on
      /// DialogResult.OK; any other enum value does nothing. Without sync the form receives null,
      /// and with sync it receives the current mItems. sync is passed on to RemoveDoubleItems,
      /// where it selects merging or replacing.
      /// </summary>
      public virtual void AddFromDialog([MarshalAs(UnmanagedType.U1)] bool sync, BasicCostingWrapper.HierarchyTypeEnum e)
      {
         System.Windows.Forms.DialogResult hr;

         if (!sync)
         {
            switch (e)
            {
               case HierarchyTypeEnum.CostType: hr = mDialog.ShowCostTypeGroupForm(mCompany, null);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostTypeGroups());
                  break;
               case HierarchyTypeEnum.CostCentre: hr = mDialog.ShowCostCentreGroupForm(mCompany, null);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostCentreGroups());
                  break;
               case HierarchyTypeEnum.CostUnit: hr = mDialog.ShowCostUnitGroupForm(mCompany, null);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostUnitGroups());
                  break;
               default:
                  break;
            }
         }
         else
            switch (e)
            {
               case HierarchyTypeEnum.CostType:
                  hr = mDialog.ShowCostTypeGroupForm(mCompany, mItems);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostTypeGroups());
                  break;
               case HierarchyTypeEnum.CostCentre: hr = mDialog.ShowCostCentreGroupForm(mCompany, mItems);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostCentreGroups());
                  break;
               case HierarchyTypeEnum.CostUnit: hr = mDialog.ShowCostUnitGroupForm(mCompany, mItems);
                  if (hr == DialogResult.OK)
                     RemoveDoubleItems(sync, mDialog.GetSelectedCostUnitGroups());
                  break;
               default:
                  break;
            }
      }

      public override void FillTableDataImpl()
      {
         mDataRow[0] = mTableBo.Code;
         // Four table columns mean a depth column sits at index 1. With 4 columns, code, depth,
         // description and hierarchy code go to indexes 0 to 3; with 3 columns, code, description
         // and hierarchy code go to indexes 0 to 2.
         int offset = mDataRow.Table.Columns.Count == 4 ? 1 : 0;
         if (offset == 1)
            mDataRow[1] = mTableBo.Depth;
         mDataRow[1 + offset] = mTableBo.Description.GetString();
         BasicCostingWrapper.CostingHierarchy hierarchy;
         // The hierarchy is fetched by its oid for every row so that its code can be shown.
         hierarchy = BasicCostingWrapper.CostingHierarchy.GetCostingHierarchy(mTableBo.OidHierarchy);
         mDataRow[2 + offset] = hierarchy.Code;
      }

      public override void BuildGrid()
      {
         if (mItems != null)
         {
            if (mTable != null)
            {
               mTable.Clear();

               foreach (BasicCostingWrapper.CostingGroup bo in mItems)
               {
                  FillTableData(bo, -1);
               }
               SelectFirst();
            }
            else
            {
               int i = 0;
               // With no bound table, the row count is set to the item count and cells are written
               // by row index. A column count other than 3 or 4 leaves the cells unwritten.
               mGridView.RowCount = mItems.Count;
               foreach (BasicCostingWrapper.CostingGroup bo in mItems)
               {
                  BasicCostingWrapper.CostingHierarchy hierarchy2;
                  hierarchy2 = BasicCostingWrapper.CostingHierarchy.GetCostingHierarchy(mItems[i].OidHierarchy);

                  if (mGridView.Columns.Count == 4)
                  {
                     mGridView[0, i].Value = bo.Code;
                     mGridView[1, i].Value = bo.Depth;
                     mGridView[2, i].Value = bo.Description.GetString();
                     mGridView[3, i].Value = hierarchy2.Code;
                  }

                  if (mGridView.Columns.Count == 3)
                  {
                     mGridView[0, i].Value = bo.Code;
                     mGridView[1, i].Value = bo.Description.GetString();
                     mGridView[2, i].Value = hierarchy2.Code;
                  }

                  i++;
               }
            }
         }
      }
   }
}
