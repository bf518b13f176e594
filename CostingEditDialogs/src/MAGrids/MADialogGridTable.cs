using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using VarCom10;
using VWE.Framework.Base.Controls;
using BasicCostingWrapper;
using BaseWrapper;


namespace MAGrids
{
    /// <summary>
    /// Describes basic functionality to fill grid
    /// </summary>
    public class MADialogGridTable<BoT> 
    {
        #region Methods


        /// <summary>
        /// using through FillTableData only
        /// the information before is stored in DataRow and BO is stored in mTableBo
        /// </summary>
        public virtual void FillTableDataImpl()
        {
        }

        /// <summary>
        /// this processor is valid only when there is a table on the form
        /// if not, do it by yourself in the derived class
        /// --------------------
        /// if pos <0 then fill in the end
        /// </summary>
        public virtual void FillTableData(BoT bo, int pos)
        {
            // Without ActivateTable the table is null and nothing is added; derived classes then
            // fill the grid directly.
            if (mTable != null)
            {
                // FillTableDataImpl reads the row and object from these fields, so they must be
                // set before it is called.
                mTableBo = bo;
                mDataRow = mTable.NewRow();
                FillTableDataImpl();
                if (pos < 0)
                    mTable.Rows.Add(mDataRow);
                else
                    mTable.Rows.InsertAt(mDataRow, pos);
            }
        }

        /// <summary>
        /// returns the column names as a list
        /// </summary>
        public virtual List<string> GetColumnNames()
        {
            // The same list instance is cleared and refilled on each call, so earlier results
            // change too.
            mColumnNames.Clear();
            for (int i = 0; i < mGridView.ColumnCount; ++i)
                mColumnNames.Add(mGridView.Columns[i].Name);
            return mColumnNames;
        }

        /// <summary>
        /// every name and its Type for constructing the table is taken from the Grid
        /// please be aware of it
        /// </summary>
        public void ActivateTable()
        {
            MakeColumnsForTable();
        }

        /// <summary>
        /// Creates the coloumns for the data table with the names from the DataGridView
        /// </summary>
        private void MakeColumnsForTable()
        {
            // A fresh table replaces the old one and drops any rows it held.
            mTable = new DataTable();
            mTable.Columns.Clear();
            for (int i = 0; i < mGridView.ColumnCount; ++i)
            {
                // Numeric grid columns become decimal columns and all others string columns;
                // column order and names follow the grid.
                if (typeof(DBGridViewNumericColumn).IsInstanceOfType(mGridView.Columns[i]))
                {
                    mTable.Columns.Add(new DataColumn(mGridView.Columns[i].Name, typeof(decimal)));
                }
                else
                {
                    mTable.Columns.Add(new DataColumn(mGridView.Columns[i].Name, typeof(string)));
                }
            }
        }
        #endregion



        #region Ctor

        public MADialogGridTable()
        {
        }

        /// <summary>
        /// Only this constructor sets the grid; the parameterless one leaves mGridView null.
        /// </summary>
        public MADialogGridTable(DataGridView grid)
        {
            mGridView = grid;
            mColumnNames = new List<string>();
        }
        #endregion


        protected DataGridView mGridView;
        protected DataRow mDataRow;

        protected BoT mTableBo;

        public DataTable mTable;

        protected readonly List<string> mColumnNames = new List<string>();

    }
}
