/*
 * Keeps a grid of controller names in step with a string list. Init loads candidate names for
 * mOidCompany and mIsGroupManager into mControllerStringList, cost centre managers here, while
 * subclasses override Init to load other managers. StateControllerVGridGetEditorType offers the
 * names not yet in the grid as a combo. Names live in the description column, and the full
 * constructor hides the code column. GetItems reads the names back from the grid, and SetItems,
 * Delete and DeleteAll change Items and redraw through BuildGrid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VarCom10;
using BasicCostingWrapper;
using BaseWrapper;
using System.Windows.Forms;
using VCostingHelper;

namespace VCostingHelper
{
    public class EditControllerVGrid : VGridEditExtension
    {
        // ===================================================================
        // Attributes
        // ===================================================================
        public List<string> Items;
        public TTntStringList mControllerStringList;
        public TTntStringList mShowList;
        public TTntStringList mMessageList;
        public string mOidCompany;
        /// <summary>
        /// Passed to the manager lookup in Init, so it must be set before Init runs, as the full
        /// constructor does.
        /// </summary>
        public bool mIsGroupManager;

        // ===================================================================
        // Constructor 
        // ===================================================================
        public EditControllerVGrid(VGrid grid, string oidcompany, TTntStringList list, bool isGroupManager)
            : base( grid )
        {
            bool inited = false;
            try
            {
                this.SetCompany(oidcompany);
                this.mMessageList = list;
                this.mIsGroupManager = isGroupManager;

                // Init is virtual, so in a subclass this call runs the subclass override before
                // the subclass constructor body.
                this.Init();

                this.mVGrid.HideColumn(Module1.CODE_COL);

                inited = true;
            }
            finally
            {
                if (!inited)
                    base.Dispose(true);
            }
        }

        public EditControllerVGrid()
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
            if( this.mControllerStringList is IDisposable) ((IDisposable)this.mControllerStringList).Dispose() ;
            if( this.mShowList is IDisposable) ((IDisposable)this.mShowList).Dispose() ;
            NetHelpers.delVec<string>( ref this.Items ) ;
        }

        /// <summary>
        /// Creates Items, mShowList and mControllerStringList anew on each call and fills the
        /// controller list; on a VException the error is shown and the list keeps whatever was
        /// added before it.
        /// </summary>
        public virtual void Init()
        {
            this.Items = new List<string>();
            this.mShowList = new TTntStringList();
            this.mControllerStringList = new TTntStringList();
            List<string> codcontrollers = null;
            try
            {
                codcontrollers = CostingReportPreset.GetAllCostCentreManagers(this.mOidCompany, this.mIsGroupManager);
                for (int i = 0; i < codcontrollers.Count; i++)
                {
                    this.mControllerStringList.Add(Convert.ToString(codcontrollers[i]));
                }
                NetHelpers.delVec<string>(ref codcontrollers);
            }
            catch (VException e)
            {
                TVMessageForm.ShowException(e);
            }
        }

        /// <summary>
        /// Releases Items and both string lists and runs Init again, so a changed company or group
        /// flag takes effect; the grid is not redrawn.
        /// </summary>
        public void Initialize()
        {

            NetHelpers.delVec<string>(ref this.Items);
            if (this.mShowList != null)
            {
                if (this.mShowList is IDisposable)
                    ((IDisposable)this.mShowList).Dispose();

            }
            if (this.mControllerStringList != null)
            {
                if (this.mControllerStringList is IDisposable)
                    ((IDisposable)this.mControllerStringList).Dispose();

            }
            Init();

        }

        public void SetCompany(string oidcompany)
        {
            this.mOidCompany = oidcompany;
        }

        /// <summary>
        /// Items is emptied and refilled with the given names in order, then the grid is redrawn
        /// from it.
        /// </summary>
        public void SetItems(List<string> values)
        {
            if (this.Items != null)
            {
                NetHelpers.delVec<string>(ref this.Items);
                this.Items = new List<string>();
            }
            for (int i = 0; i < values.Count; i++)
            {
                this.Items.Add(values[i]);
            }
            this.BuildGrid();
        }

        /// <summary>
        /// Reads the names from the description column in row order, skipping empty rows, into a
        /// fresh Items and returns that field itself.
        /// </summary>
        public List<string> GetItems()
        {
            if (this.Items != null)
            {
                NetHelpers.delVec<string>(ref this.Items);
                this.Items = new List<string>();
            }
            for (int i = 0; i < this.mVGrid.GetRowCount(); i++)
            {
                if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.DESC_COL, i)))
                {
                    this.Items.Add(this.mVGrid.GetCellValueAsString(Module1.DESC_COL, i));
                }


            }

            return Items;
        }

        /// <summary>
        /// A row is appended only when the last row already has a name; otherwise the message at
        /// index 11 of mMessageList is shown, so Add never leaves two empty rows at the end.
        /// </summary>
        public void Add()
        {
            int row = (this.mVGrid.GetRowCount() - 1);
            if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.DESC_COL, row)))
            {
                this.mVGrid.AppendRow();
            }

            else
            {
                MessageBox.Show(this.mMessageList.Strings[11]);
                return;
            }
        }

        public void Delete()
        {
            int row = this.mVGrid.GetSelectedRowIndex();
            if (row < 0)
                return;
            // Items is synced from the grid first; when the selected row is beyond its entries,
            // such as a trailing empty row, nothing is removed from Items and the grid is only
            // redrawn. With names A, B and the empty row 2 selected, Items keeps A and B.
            this.GetItems();
            this.mVGrid.RemoveRow(row);
            if (row >= this.Items.Count)
            {
                this.BuildGrid();
                return;
            }
            this.Items.RemoveAt(row);
            this.BuildGrid();
        }

        public void DeleteAll()
        {
            if (this.Items != null)
            {
                NetHelpers.delVec<string>(ref this.Items);
                this.Items = new List<string>();
            }
            this.mVGrid.Empty();
            this.BuildGrid();
        }

        /// <summary>
        /// The selected row is kept across the rebuild and clamped to the last row. With no
        /// selection (negative) nothing is reselected.
        /// </summary>
        public void BuildGrid()
        {

            int srow = this.mVGrid.GetSelectedRowIndex();
            if (srow >= this.mVGrid.GetRowCount())
            {
                srow = this.mVGrid.GetRowCount() - 1;
            }
            this.mVGrid.Empty();
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (i > 0)
                {
                    this.mVGrid.AppendRow(i == (this.Items.Count - 1));
                }
                this.mVGrid.SetCellValue(Module1.DESC_COL, i, this.Items[i]);
            }

            if (srow >= 0)
            {
                this.mVGrid.SelectRow(srow);
                this.mVGrid.Refresh();
            }
        }

        /// <summary>
        /// Only the first row's name is checked, so a grid whose first row is blank counts as
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.DESC_COL, 0)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both columns get the same combo: every controller name not yet in the description
        /// column, with the selected row's current name inserted first so it stays selectable.
        /// Other columns keep their editor, but the list is rebuilt for them too.
        /// </summary>
        public void StateControllerVGridGetEditorType(object Sender, int ACol, int ARow, ref TEditorType AEditor)
        {
            int datacol = this.mVGrid.CellToDataColumnIndex(ACol);
            this.mShowList.Clear();
            for (int i = 0; i < this.mControllerStringList.Count; i++)
            {
                if (this.FindInColumn(Module1.DESC_COL, this.mControllerStringList.Strings[i]) == Module1.NOT_FOUND)
                {
                    this.mShowList.Add(this.mControllerStringList.Strings[i]);
                }
            }

            this.mShowList.Insert(0, this.mVGrid.GetCellValueAsString(Module1.DESC_COL, this.mVGrid.GetSelectedRowIndex()));
            if (datacol == Module1.CODE_COL)
            {
                this.mVGrid.AssignComboItems(this.mShowList);
                AEditor = TEditorType.ComboBoxEditor;
            }

            else
            {
                if (datacol == Module1.DESC_COL)
                {
                    this.mVGrid.AssignComboItems(this.mShowList);
                    AEditor = TEditorType.ComboBoxEditor;
                }
            }

        }

        // ===================================================================
        // Destructor 
        // ===================================================================
        override protected void Dispose(bool A_0)
        {
            // The lists and Items are released before the base extension; mMessageList comes from
            // the caller and is not disposed.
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
