/*
 * Keeps a grid of order number types in step with a list of OrderNoTypes. Every type comes from
 * mOrderNoTypesStringList, which fills the code combo in StateOrderTypesVGridGetEditorType and
 * supplies each item's code and names to BuildGrid. AddItem reacts to a code chosen in the grid:
 * it appends a new type on the trailing row or replaces an existing row's type, redraws, and
 * removes empty rows left behind. Unlike the other grids, GetItems returns Items as these methods
 * keep it instead of reading the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VarCom10;
using BasicCostingWrapper;
using CostingStringLists;
using BaseWrapper;
using System.Windows.Forms;
using VCostingHelper;

namespace VCostingHelper
{
    public class EditOrderTypesVGrid : VGridEditExtension
    {
        // ===================================================================
        // Attributes
        // ===================================================================
        public OrderNoTypesStringList mOrderNoTypesStringList;
        public List<OrderNoTypes> Items;
        public TTntStringList mShowList;
        public TTntStringList mMessageList;

        /// <summary>
        /// Last code handled by AddItem; further calls with the same code in the selected cell do
        /// nothing until a different code is picked.
        /// </summary>
        public string mOldItem;
        // ===================================================================
        // Constructor 
        // ===================================================================
        public EditOrderTypesVGrid(VGrid grid, TTntStringList list)
            :base( grid )
        {
            bool inited = false;
            try
            {
                // Init does not use mMessageList, so assigning it afterwards is enough; only Add
                // reads it.
                this.Init();
                this.mMessageList = list;
                inited = true;
            }
            finally
            {
                if (!inited)
                    base.Dispose(true);
            }
        }

        public EditOrderTypesVGrid()
        {
            bool inited = false;
            try
            {
                this.Init();
                inited = true;
            }
            finally
            {
                if (!inited)
                    base.Dispose(true);
            }
        }

        void ReleaseResources()
        {
            if( this.mOrderNoTypesStringList != null) this.mOrderNoTypesStringList.Dispose() ;
            if( this.mShowList is IDisposable) ((IDisposable)this.mShowList).Dispose() ;
            NetHelpers.delVec<OrderNoTypes>( ref this.Items ) ;
        }

        public void Init()
        {
            // Each call creates a new type list, an empty Items and show list, and clears
            // mOldItem.
            this.mOrderNoTypesStringList = new OrderNoTypesStringList(false);
            this.Items = new List<OrderNoTypes>();
            this.mShowList = new TTntStringList();
            this.mOldItem = "";
        }

        public void SetItems(List<OrderNoTypes> values)
        {
            if (this.Items != null)
            {
                NetHelpers.delVec<OrderNoTypes>(ref this.Items);
                this.Items = new List<OrderNoTypes>();
            }
            for (int i = 0; i < values.Count; i++)
            {
                this.Items.Add(new OrderNoTypes(values[i]));
            }
            this.mVGrid.Empty();
            BuildGrid();
        }

        public List<OrderNoTypes> GetItems()
        {
            return Items;
        }

        public void Add()
        {
            int row = (this.mVGrid.GetRowCount() - 1);
            if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.CODE_COL, row)))
            {
                this.mVGrid.AppendRow();
            }

            else
            {
                MessageBox.Show(this.mMessageList.Strings[11]);
                return;
            }
        }

        /// <summary>
        /// Works on the selected cell, and only when that cell is outside the description column
        /// and the last row already has a code.
        /// </summary>
        public void AddItem()
        {
            string itemid;
            int row = this.mVGrid.GetSelectedRowIndex();
            OrderNoTypes objSelect;
            int col = this.mVGrid.GetSelectedColumnIndex();
            // The grid is cast to DataGridView to count its rows, so VGrid must be one.
            string lastitem = this.mVGrid.GetCellValueAsString(Module1.CODE_COL, ((DataGridView)(this.mVGrid)).Rows.Count - 1);
            if (col != Module1.DESC_COL && !string.IsNullOrEmpty(lastitem) )
            {
                itemid = this.mVGrid.GetCellValueAsString(col, row);
                string itemdesc = this.mVGrid.GetCellValueAsString(Module1.DESC_COL, row);

                if ( (itemid != mOldItem) && !string.IsNullOrEmpty(itemid) )
                {
                    mOldItem = itemid;

                    // The chosen code is resolved to its OrderNoTypes object through its index in
                    // the type list.
                    int index = this.mOrderNoTypesStringList.GetIndex( itemid );
                    objSelect = this.mOrderNoTypesStringList.GetObject( ref index);
                    
                    bool ultimaLinha = ( row == (this.mVGrid.GetRowCount() - 1));

                    // A new type is appended only on the last row, while its description is still
                    // empty and its ObjectID is not yet in Items.
                    if (ExistsInItems(objSelect) == Module1.NOT_FOUND && !string.IsNullOrEmpty(itemid) && string.IsNullOrEmpty(itemdesc) && ultimaLinha)
                    {
                        this.Items.Add(new OrderNoTypes(objSelect));
                        BuildGrid();
                    }

                    else
                    {
                        // Otherwise the row's entry is swapped for the chosen type when its code
                        // differs: with Items A, B and C chosen on row 1, C is inserted at 1
                        // giving A, C, B, and removing index 2 leaves A, C.
                        string itemAuxiliar = this.Items[row].Code;
                        if (itemid != itemAuxiliar && !string.IsNullOrEmpty(itemid) )
                        {
                            this.Items.Insert(row, new OrderNoTypes(objSelect));
                            this.Items.RemoveAt(row + 1);
                            BuildGrid();
                        }
                    }
                    // Runs for every newly handled code, even when neither branch changed Items.
                    DeleteEmptyRows();
                }
            }

        }

        public void ShowItems()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Shows one message box per item with the code of its matching entry in the type
                // list.
                int index = this.mOrderNoTypesStringList.GetIndex(this.Items[i]);
                MessageBox.Show(this.mOrderNoTypesStringList.GetObject( ref index).Code);
            }
        }

        public void Delete()
        {
            // Items is not reread from the grid here; a selected row past its entries, such as an
            // empty trailing row, is only removed from the grid.
            int row = this.mVGrid.GetSelectedRowIndex();
            if (row < 0)
                return;
            this.mVGrid.RemoveRow(row);
            if (row >= this.Items.Count)
            {
                this.mVGrid.Empty();
                this.BuildGrid();
                return;
            }
            this.Items.RemoveAt(row);
            this.mVGrid.Empty();
            this.BuildGrid();
        }

        public void DeleteAll()
        {

            this.Items = new List<OrderNoTypes>();
            this.mVGrid.Empty();
            this.BuildGrid();
        }

        /// <summary>
        /// Writes Items over the existing rows without clearing the grid first; SetItems, Delete
        /// and DeleteAll call Empty before it, AddItem does not.
        /// </summary>
        public void BuildGrid()
        {
            int srow = this.mVGrid.GetSelectedRowIndex();
            if (srow >= this.mVGrid.GetRowCount())
            {
                srow = this.mVGrid.GetRowCount();
            }

            for (int i = 0; i < this.Items.Count; i++)
            {
                // Code and names are taken from the type list's object matched to the item, not
                // from the item itself.
                int index = this.mOrderNoTypesStringList.GetIndex( this.Items[i] );
                OrderNoTypes companyobj = this.mOrderNoTypesStringList.GetObject( ref index );
                if (i > 0)
                {
                    this.mVGrid.AppendRow(i == (this.Items.Count - 1));
                }
                this.mVGrid.SetCellValue(Module1.CODE_COL, i, companyobj.Code);
                this.mVGrid.SetCellValue(Module1.DESC_COL, i, companyobj.Names.GetString());
            }

            if (srow >= 0)
            {
                this.mVGrid.SelectRow(srow);
                this.mVGrid.Refresh();
            }

        }


        /// <summary>
        /// Walks from the last row up to row 1 and removes each row with an empty code; row 0 is
        /// never removed. With three rows and row 2 empty, row 2 is removed and row 1 is checked
        /// next.
        /// </summary>
        public void DeleteEmptyRows()
        {
            int row = this.mVGrid.GetRowCount() - 1;
            if (row > 0)
            {
                do
                {
                    if (string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.CODE_COL, row)))
                    {
                        this.mVGrid.RemoveRow(row);
                    }
                    row -= 1;
                }
                while (row > 0);
            }
        }

        /// <summary>
        /// Matches by ObjectID and returns the first index, or NOT_FOUND when the type is absent.
        /// </summary>
        public int ExistsInItems(OrderNoTypes e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (this.Items[i].ObjectID == e.ObjectID)
                {
                    return i;
                }
            }
            return Module1.NOT_FOUND;
        }

        public bool IsEmpty()
        {
            if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.CODE_COL, 0)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The code column gets a combo of types not yet in the column, with the selected row's
        /// code put first; the description column is read-only, and the combo items assigned there
        /// are the list last built for the code column.
        /// </summary>
        public void StateOrderTypesVGridGetEditorType(object Sender, int ACol, int ARow, ref TEditorType AEditor)
        {
            int datacol = this.mVGrid.CellToDataColumnIndex(ACol);
            if (datacol == Module1.CODE_COL)
            {
                this.mShowList.Clear();
                for (int i = 0; i < this.mOrderNoTypesStringList.Count; i++)
                {
                    if (this.FindInColumn(Module1.CODE_COL, this.mOrderNoTypesStringList.Strings[i]) == Module1.NOT_FOUND)
                    {
                        this.mShowList.Add(this.mOrderNoTypesStringList.Strings[i]);
                    }
                }

                this.mShowList.Insert(0, this.mVGrid.GetCellValueAsString(Module1.CODE_COL, this.mVGrid.GetSelectedRowIndex()));
                this.mVGrid.AssignComboItems(this.mShowList);
                AEditor = TEditorType.ComboBoxEditor;
            }
            else if (datacol == Module1.DESC_COL)
            {
                this.mVGrid.AssignComboItems(this.mShowList);
                AEditor = TEditorType.ReadOnly;
            }
        }

        // ===================================================================
        // Destructor 
        // ===================================================================
        override protected void Dispose(bool A_0)
        {
            // Releases the type list, show list and Items before the base extension; mMessageList
            // belongs to the caller.
            if (A_0)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }



        }
    }
}
