/*
 * Keeps a grid of consolidated companies for one parent company in step with a list of
 * CompanyShort objects. Init asks CompanyShort.GetConsolidatedCompaniesOfCompany for the
 * candidates, keeps their codes in mCompanyCodeStringList and records in mActive whether there
 * were any. The code column is edited through a combo filled by StateCompanyVGridGetEditorType,
 * AddItem writes the chosen company's short name into the read-only description column, and
 * GetItems reads the codes back and looks each company up again. SetItems, Delete and DeleteAll
 * change Items and redraw through BuildGrid.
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
    public class EditCompanyVGrid : VGridEditExtension
    {
        // ===================================================================
        // Attributes
        // ===================================================================
        public List<CompanyShort> Items;
        public TTntStringList mCompanyCodeStringList;
        public TTntStringList mCompanyDescriptionStringList;
        public TTntStringList mShowList;
        public TTntStringList mMessageList;
        public string mOidCompany;
        /// <summary>
        /// True when the last Init found at least one consolidated company; IsActive reports it.
        /// </summary>
        bool mActive;
        // ===================================================================
        // Constructor 
        // ===================================================================
        public EditCompanyVGrid(VGrid grid, string oidcompany, TTntStringList list)
            :base( grid )
        {
            bool inited = false;
            try
            {
                // The company must be set before Init, which loads candidates for mOidCompany; the
                // parameterless constructor runs Init with mOidCompany still null.
                this.SetCompany(oidcompany);
                this.mMessageList = list;

                this.Init();

                inited = true;
            }
            finally
            {
                if (!inited)
                    base.Dispose(true);
            }
        }

        public EditCompanyVGrid()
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
            if (this.mCompanyCodeStringList is IDisposable) ((IDisposable)this.mCompanyCodeStringList).Dispose();
            if( this.mShowList is IDisposable) ((IDisposable)this.mShowList).Dispose() ;
            NetHelpers.delVec<CompanyShort>( ref this.Items ) ;
        }

        public void Init()
        {
            List<CompanyShort> codcompany = null;
            
            this.Items = new List<CompanyShort>();
            this.mShowList = new TTntStringList();
            this.mCompanyCodeStringList = new TTntStringList();
            
            try
            {
                codcompany = CompanyShort.GetConsolidatedCompaniesOfCompany( this.mOidCompany );
                this.mActive = codcompany.Count != 0;
                for (int i = 0; i < codcompany.Count; i++)
                {
                    this.mCompanyCodeStringList.Add(codcompany[i].Code);
                }
                NetHelpers.delVec<CompanyShort>(ref codcompany);
            }
            catch (VException e)
            {
                TVMessageForm.ShowException(e);
            }
        }

        /// <summary>
        /// Reloads the candidates, for example after SetCompany has switched the parent company:
        /// the old Items and lists are released and Init builds new ones. The grid itself is not
        /// redrawn here.
        /// </summary>
        public void Initialize()
        {

            NetHelpers.delVec<CompanyShort>(ref this.Items);
            if (this.mShowList != null)
            {
                if (this.mShowList is IDisposable)
                    ((IDisposable)this.mShowList).Dispose();

            }
            if (this.mCompanyCodeStringList != null)
            {
                if (this.mCompanyCodeStringList is IDisposable)
                    ((IDisposable)this.mCompanyCodeStringList).Dispose();

            }
            Init();

        }

        public void SetCompany(string oidcompany)
        {
            this.mOidCompany = oidcompany;
        }

        /// <summary>
        /// Each value is wrapped in a new CompanyShort built from it, and the grid is redrawn from
        /// the new list.
        /// </summary>
        public void SetItems(List<CompanyShort> values)
        {
            NetHelpers.delVec<CompanyShort>(ref this.Items);
            this.Items = new List<CompanyShort>();
            for (int i = 0; i < values.Count; i++)
            {
                this.Items.Add(new CompanyShort(values[i]));
            }
            this.BuildGrid();
        }

        /// <summary>
        /// Rebuilds Items from the grid instead of returning the stored list: each row with a
        /// non-empty code is looked up with GetCompanyShortByCode and added as a new object, rows
        /// with an empty code are skipped, and the field itself is returned.
        /// </summary>
        public List<CompanyShort> GetItems()
        {
            if (this.Items != null)
            {
                NetHelpers.delVec<CompanyShort>(ref this.Items);
                this.Items = new List<CompanyShort>();
            }
            for (int i = 0; i < this.mVGrid.GetRowCount(); i++)
            {
                if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.CODE_COL, i)))
                {
                    CompanyShort company = CompanyShort.GetCompanyShortByCode(this.mVGrid.GetCellValueAsString(Module1.CODE_COL, i));
                    this.Items.Add(new CompanyShort(company));
                }

            }

            return Items;
        }

        /// <summary>
        /// A row is appended only once the last row has a description, which AddItem fills after a
        /// code is chosen; otherwise the message at index 11 of mMessageList is shown.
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


        /// <summary>
        /// aSelection is a company code; only the description cell of the selected row is written,
        /// and Items changes only when GetItems next reads the grid.
        /// </summary>
        public void AddItem(string aSelection)
        {
            CompanyShort newcompanyShort;
            int row = this.mVGrid.GetSelectedRowIndex();
            newcompanyShort = CompanyShort.GetCompanyShortByCode(aSelection);
            this.mVGrid.SetCellValue(Module1.DESC_COL, row, newcompanyShort.ShortName);
        }

        public void Delete()
        {
            int row = this.mVGrid.GetSelectedRowIndex();
            if (row < 0)
                return;
            // Items is refilled from the grid first; a selected row without a code has no entry,
            // so only the grid is rebuilt. With rows X, Y and the empty row 2 selected, Items
            // holds 2 entries and keeps both.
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
                NetHelpers.delVec<CompanyShort>(ref this.Items);
                this.Items = new List<CompanyShort>();
            }
            this.mVGrid.Empty();
            this.BuildGrid();
        }

        public void BuildGrid()
        {
            // The selection is remembered across Empty and restored afterwards; a negative index
            // means no row was selected and none is reselected.
            int srow = this.mVGrid.GetSelectedRowIndex();
            if (srow >= this.mVGrid.GetRowCount())
            {
                srow = this.mVGrid.GetRowCount();
            }
            this.mVGrid.Empty();
            // Row 0 is written without appending, so the grid keeps one row after Empty; each
            // later item appends one row, with true passed only for the last item.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (i > 0)
                {
                    this.mVGrid.AppendRow(i == (this.Items.Count - 1));
                }
                CompanyShort companyobj = this.Items[i];
                this.mVGrid.SetCellValue(Module1.CODE_COL, i, companyobj.Code);
                this.mVGrid.SetCellValue(Module1.DESC_COL, i, companyobj.ShortName);
            }

            if (srow >= 0)
            {
                this.mVGrid.SelectRow(srow);
                this.mVGrid.Refresh();
            }

        }


        public bool IsEmpty()
        {
            if (!string.IsNullOrEmpty(this.mVGrid.GetCellValueAsString(Module1.DESC_COL, 0)))
            {
                return false;
            }
            return true;
        }

        public bool IsActive()
        {
            return this.mActive;
        }

        /// <summary>
        /// Grid callback choosing a cell's editor: the code column gets a combo of candidate codes
        /// not yet in the column, the description column is read-only, and other columns keep the
        /// editor they were given.
        /// </summary>
        public void StateCompanyVGridGetEditorType(object Sender, int ACol, int ARow, ref TEditorType AEditor)
        {
            int datacol = this.mVGrid.CellToDataColumnIndex(ACol);
            if (datacol == Module1.CODE_COL)
            {
                this.mShowList.Clear();
                for (int i = 0; i < this.mCompanyCodeStringList.Count; i++)
                {
                    if (this.FindInColumn(Module1.CODE_COL, this.mCompanyCodeStringList.Strings[i] ) == Module1.NOT_FOUND)
                    {
                        this.mShowList.Add(this.mCompanyCodeStringList.Strings[i]);
                    }
                }

                // The selected row's current code goes first so the value already in the cell
                // stays in the combo even though the filter above removed it.
                this.mShowList.Insert(0, this.mVGrid.GetCellValueAsString(Module1.CODE_COL, this.mVGrid.GetSelectedRowIndex()));
                this.mVGrid.AssignComboItems(this.mShowList);
                AEditor = TEditorType.ComboBoxEditor;
            }
            else if (datacol == Module1.DESC_COL)
            {
                AEditor = TEditorType.ReadOnly;
            }
        }

        // ===================================================================
        // Destructor 
        // ===================================================================
        override protected void Dispose(bool A_0)
        {
            // Releases the code and show lists and Items before the base extension; mMessageList
            // belongs to the caller and is left alone.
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
