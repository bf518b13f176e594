/*
 * Lists a company's costing quantities in a dialog grid. The list is filled either from a measure
 * selection form or, while it is still empty, with every quantity of the company. With a bound
 * DataTable, each row shows code, description, a translated type name, and the unit's code and
 * decimal places. Without one, the DataGridView cells are written directly with code, description
 * and unit code only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using VWE.Framework.Base.Controls;
using VarCom10;

using BaseWrapper;
using BasicCostingWrapper;
using CostingDialogs;
using CostingStringLists;

using FrameworkWrapper;

namespace MAGrids
{
   public class MADialogQuantityGrid : MADialogGridTableBasic<BasicCostingWrapper.CostingQuantityShort>, ILoading
   {
      private CostingStringLists.CostingQuantityTypeEnumStringList mQTypes;

      private CostingDialogs.TVSelectMeasureForm mDialog;

      public MADialogQuantityGrid(DataGridView grid, CompanyShort company, VarCom10.TVTranslator translator)
      : base(grid, company)
      {
         mDialog = null;
         mDialog = new TVSelectMeasureForm();

         mItems = new List<CostingQuantityShort>();

         mQTypes = new CostingQuantityTypeEnumStringList();
         // FillTableDataImpl looks up the type column's text in this list, using the enum value as
         // the index.
         translator.Register(mQTypes, "CQTypeEnum");
      }

      public override void AddFromDialog()
      {
         // The current Items are handed to the measure form. On OK, the selected measures are
         // appended as new CostingQuantityShort objects and the whole grid is rebuilt.
         if (mDialog.ShowForm("", mCompany,true,Items,false,true) == DialogResult.OK)
         {
            List<BasicCostingWrapper.CostingQuantityShort> bos = mDialog.GetSelectedMeasures();

            for (int i = 0;i < bos.Count;i++)
            {
               mItems.Add(new BasicCostingWrapper.CostingQuantityShort(bos[i]));
            }

            BuildGrid();
         }
      }

      public override void FillTableDataImpl()
      {
         mDataRow[0] = mTableBo.Code;
         mDataRow[1] = mTableBo.Description.GetString();
         mDataRow[2] = mQTypes.Strings[(int)mTableBo.Type];

         // Without a unit oid, columns 3 and 4 are not written for this row.
         if (!String.IsNullOrEmpty(mTableBo.OidQuantityUnit))
         {
            FrameworkWrapper.QuantityUnit unit = FrameworkWrapper.QuantityUnit.GetQuantityUnit(mTableBo.OidQuantityUnit);
            mDataRow[3] = unit.Code;
            mDataRow[4] = unit.DecimalPlaces.ToString();
         }
      }

      public override void BuildGrid()
      {
         if (mItems != null)
         {
            if (mTable != null)
            {
               mTable.Clear();

               foreach (BasicCostingWrapper.CostingQuantityShort bo in mItems)
               {
                  FillTableData(bo, -1);
               }

               SelectFirst();
            }
            else // Loading with GridView
            {
               // Virtual-row path: only code, description and unit code are written, and the unit
               // code stays empty when the measure has no unit.
               int i = 0;
               mGridView.RowCount = mItems.Count;
               foreach (BasicCostingWrapper.CostingQuantityShort bo in mItems)
               {
                  mGridView[0, i].Value = bo.Code;
                  mGridView[1, i].Value = bo.Description.GetString();
                  mGridView[2, i].Value = "";

                  if (!String.IsNullOrEmpty(bo.OidQuantityUnit))
                  {
                     FrameworkWrapper.QuantityUnit unit = FrameworkWrapper.QuantityUnit.GetQuantityUnit(bo.OidQuantityUnit);
                     mGridView[2, i].Value = unit.Code;
                  }

                  i++;
               }
            }
         }
      }

      #region ILoading Member
      public virtual void LoadAll()
      {
         // Loads only while the list is empty, so later calls neither reload nor duplicate
         // entries. The company's quantities are read by its ObjectID, and their short forms are
         // wrapped in new objects.
         if (mItems.Count <= 0)
         {
            List<BasicCostingWrapper.CostingQuantity> bos = BasicCostingWrapper.CostingQuantity.GetCostingQuantities(mCompany.ObjectID);
            Items = new List<BasicCostingWrapper.CostingQuantityShort>();
            foreach (BasicCostingWrapper.CostingQuantity bo in bos)
            {
               Items.Add(new BasicCostingWrapper.CostingQuantityShort(bo.CostingQuantityShort));
            }
            BuildGrid();
         }
      }
      #endregion
   }
}
