/*
 * Lets a user search cost centres and pick one or more of them in a modal dialog. A caller usually
 * calls DefaultParameter, may then set a hierarchy or items to exclude, and calls ShowForm, which
 * either returns at once on a single match or shows the dialog. Search turns the filter controls
 * into a CostCentreBaseFilter, queries the cost centres and fills mBos through SetBos; mBos backs
 * the grid, so a grid row index is also an index into mBos. After the dialog closes, the
 * GetSelected methods map the selected rows back to mBos entries, either as the light
 * TinyCostCentre rows or as fully loaded CostCentreBase records. The state of the description
 * check box is kept in the user's settings across sessions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;
using MAComponents;
using VWE.Framework.Base.Data;
using CostingStringLists;

namespace CostingEditDialogs
{
    public partial class TVTinyCCForm : TVForm
    {
        /// <summary>
        /// Loads and saves the per-user settings under the "SelectCostCentreBase" key.
        /// </summary>
        private readonly MATVFormHelper mFormHelper;

		/// <summary>
		/// The search result list that the grid shows; Search clears it before each query, and its
		/// order matches the grid rows.
		/// </summary>
		private SortableBindingList<TinyCostCentre> mBos;
        private bool mCanStop;
        private bool mMustShow;
		private List<TinyCostCentre> SelectedItems;
		/// <summary>
		/// Object IDs of cost centres that SetBos leaves out of the results; null means nothing is
		/// excluded.
		/// </summary>
		private List<string> mAlreadySelectedItems;
		/// <summary>
		/// When this is non-empty, Search uses the hierarchy query instead of the plain filter
		/// query.
		/// </summary>
		private string mOidHierarchy;
        private string mOidCompany;
        private bool mIsCallHierarchyDlg;
		public CCBTypeStringList mTypeStringList;

        public TVTinyCCForm()
        {
            mFormHelper = new MATVFormHelper();
            try
            {
                InitializeComponent();
                // Stops here in the designer, so no settings, lists or translations are loaded at
                // design time.
                if (DesignMode) return;
                if (NetHelpers.Designing()) return;

                mBos = new SortableBindingList<TinyCostCentre>();
                IsCallHierarchyDialog = false;
                mCanStop = false;
                mMustShow = true;
                MultiSelect = false;
                
                // The settings have to be loaded before the next line reads the saved description
                // flag from them.
                mFormHelper.UserSettings.LoadSettings("SelectCostCentreBase");
                WithDescription = mFormHelper.UserSettings.GetSettingForUserAsBool("Init", "ShowDescriptions");
				
				mTypeStringList = new CCBTypeStringList();
				Translator.Register(mTypeStringList, "CCBType");
				TypeComboBox.Items.Clear();
				TypeComboBox.Items.AddRange(mTypeStringList.Strings.ToArray());
				TypeComboBox.SelectedIndex = 0; //none
                
                GuiHelper.TranslateComponent(this);//Änderungen in den Controls
            }
            catch
            {
                // If any setup step fails, the half-built form is disposed before the exception is
                // passed on to the caller.
                Dispose();
                throw;
            }
        }

        private void FormShow(object sender, EventArgs e)
        {
            // Gives the grid focus, so Enter or a double click acts on the results right away.
            ItemsGrid.Focus();
        }

        #region DBGrid
        private void ItemsGridKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter closes the dialog with OK only when there is at least one result; on an empty
            // list the key is left unhandled.
            if(e.KeyChar == '\r' && mBos.Count > 0)
            {
                e.Handled = true;
                DialogResult = DialogResult.OK;
            }
        }

        void ItemsGridDblClick(object sender, EventArgs e)
        {
            if(mBos.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void ItemsGridCanEditCell(object sender , int ACol , int ARow , ref bool CanEdit)
        {
            CanEdit = false;
        }

        /// <summary>
        /// Only cells without a bound property ask for a value: they get the row's cost centre in
        /// column order (code, short name, description, manager, validity).
        /// </summary>
        private void ItemsGrid_CellValueNeeded(object sender , DataGridViewCellValueEventArgs e)
        {
            // Guards against rows outside mBos, such as when the grid asks for a value after the
            // list has shrunk.
            if (e.RowIndex < 0 || e.RowIndex >= mBos.Count) return;
            TinyCostCentre cc = mBos[e.RowIndex];
            string[] values = { cc.Code, cc.ShortName, cc.Description, cc.Manager, cc.DBValidDates };
            // The sixth grid column has no entry in this array, so this handler gives it no value.
            if (e.ColumnIndex < values.Length) e.Value = values[e.ColumnIndex];
        }
        #endregion DBGrid

        private void TVTinyCCForm_Load(object sender , EventArgs e)
        {
            // Borrows the icon of the first form in Application.OpenForms.
            Icon = Application.OpenForms[0].Icon;
        }

        private void Button1_Click(object sender , EventArgs e)
        {
            Search();
        }

        private void FillData()
        {
            // Rebinds the grid to mBos; the property names follow the designer's column order.
            ItemsGrid.SetDataSource(ref mBos , "Code" , "ShortName" , "Description" , "Manager" , "DBValidDates", "");
        }

        private void Search()
        {
            VWaitCursor lWaitCursor = null;
            try
            {
                lWaitCursor = new VWaitCursor();

                var lFilter = new CostCentreBaseFilter();
                lFilter.FromCode = CodeFromEdit.Text;
                // Every filter field is taken from the dialog controls at this moment; the advisor
                // and user IDs are always sent empty.
                lFilter.OidCompany = CompanyOid;
                lFilter.Shortname = ShortName;
                var lDescription = new LocalizedString();
                lDescription.SetString(DescriptionEdit.Text);
                lFilter.LocalizedString = lDescription;
                lFilter.ShowDescriptions = WithDescription;
                lFilter.CCBType = Type;
                lFilter.AnalysisCodes = new List<string>();
                lFilter.Manager = Leader;
                lFilter.Date = ValidDate;
                lFilter.OidAdvisor = "";
                lFilter.OidUser = "";
                lFilter.OnlyValid = IsWithValid;
                lFilter.OnlyWithValues = IsWithValues;
                lFilter.WithAmount = IsWithAmount;
                lFilter.WithAdvisor = IsWithLeader;
                lFilter.WithAdmissibleCostTypes = IsWithAdmissibleCT;

                // Clear List box.
                mBos.Clear();
                // The list and counter are reset before the query, so a failed query leaves an
                // empty grid with a count of 0 rather than the old results.
                CountNumberField.SetInt(mBos.Count);

                // Cost Centre config:
                if(string.IsNullOrEmpty(mOidHierarchy))
                {
                    try
                    {
                        SetBos(TinyCostCentre.GetTinyCostCentresWithFilter(lFilter));
                    }
                    catch (VException e)
                    {
                        TVMessageForm.ShowException(e);
                    }
                }
                else
                {
                    //cost centre hierarchy configuration mode (-> remove existing entries e.g. leader etc)
                    try
                    {
                        // Uses the hierarchy query, which takes mOidHierarchy along with the same
                        // filter.
                        SetBos(TinyCostCentre.GetTinyCostCentresWithoutGroups(lFilter, mOidHierarchy));
                    }
                    catch (VException e)
                    {
                        TVMessageForm.ShowException(e);
                    }
                }

                // Runs even after a query error, so OK is disabled whenever the list ended up
                // empty.
                UpdateButtons();
            }
            finally
            {
                lWaitCursor.Dispose();
            }
        }

        /// <summary>
        /// Setzt die Oks-Button einstellung, wenn die Ergebnisliste null ist , dann try nicht das Ok-Kommando anzunehmen
        /// </summary>
        private void UpdateButtons()
        {
            if (mBos != null && mBos.Count > 0 && Visible)
            {
                ItemsGrid.Focus();
            }
            // OK needs at least one row; with mCanStop false, as the constructor sets it, Cancel
            // stays enabled.
            OkButton.Enabled = (!mCanStop && mBos != null && mBos.Count > 0);
            Cancel_Button.Enabled = !mCanStop;
        }

        private CostCentreBase GetCCPos(int pos)
        {
            CostCentreBase temp = null;
            try
            {
                // Reloads the full record by the row's cost centre ID; if that fails, the error is
                // shown and an empty CostCentreBase is returned, so callers never get null.
                temp = new CostCentreBase(CostCentreBase.GetCostCentreBase(mBos[pos].OidCostCentre));
            }
            catch (VException e)
            {
                TVMessageForm.ShowException(e);
                return new CostCentreBase();
            }
            return temp;
        }

		/// <summary>
		/// Übernahme der Trefferliste in die Datanbindungsliste mit Berücksichtigung der Alreadyy Seleceted etc
		/// </summary>
		/// <param name="tinys"></param>
		private void SetBos(List<TinyCostCentre> tinys)
		{
			// Appends to mBos without clearing it, so the caller must clear it first, as Search
			// does. Example: results A, B, C with B's ID already selected leave A and C, and the
			// count shows 2.
			foreach (TinyCostCentre tiny in tinys)
			{
				if (AlreadySelectedItems != null)
				{
					if (mAlreadySelectedItems.IndexOf(tiny.OidCostCentre) == -1)
					{
						mBos.Add(tiny);
					}
				}
				else mBos.Add(tiny);
			}

			FillData();
			CountNumberField.SetInt(mBos.Count);
		}

        /// <summary>
        /// Searches Cost center basis
        /// </summary>
        public DialogResult ShowForm(bool mustShow)
        {
            mMustShow = mustShow;
            // Enables each filter edit to match its check box, because the Click handlers that
            // normally do this only run on user clicks.
            DescriptionEdit.Enabled = IsWithDescriptionCheckBox.Checked;
            LeaderEdit.Enabled = LeaderCheckBox.Checked;
            ValidFromDateField.Enabled = WithValidCheckBox.Checked;
            // The validity date is reset to now on every call, overwriting any value the caller
            // set earlier.
            ValidDate = DateTime.Now;
            // Skips the dialog only when it is not forced and a code is given. Example: code "100"
            // with exactly one match selects row 0 and returns OK without showing the form; 0 or 2
            // or more matches show the dialog with those results already loaded.
            if (!mMustShow && !string.IsNullOrEmpty(CodeFrom))
            {
                Search();
                if (mBos.Count == 1)
                {
                    ItemsGrid.Rows[0].Selected = true;
                    return DialogResult.OK;
                }
                return ShowDialog();
            }
            else
            {
                // When the dialog is forced or no code is given, it opens with an empty list, and
                // the user must press Search.
                mBos.Clear();
                CountNumberField.SetInt(0);
                return ShowDialog();
            }
        }

        public void DefaultParameter(string code , string oidCompany)
        {
            // Decide difference between hierarchy dialog and single select
            HierarchyOid = "";
            IsCallHierarchyDialog = false;
            CodeFrom = code;
            CodeTo = "";
            ShortName = "";
            Leader = "";
            CompanyOid = oidCompany;

            IsWithValid = false;
            IsWithValues = false;
            // Of the filter flags, only the leader one defaults to on.
            IsWithLeader = true;
            IsWithAmount = false;
            IsWithAdmissibleCT = false;

            MultiSelect = false;

            AlreadySelectedItems = null;
            Type = CCBTypeEnum.NONE;
            TypeComboBox.Items.Clear();
			TypeComboBox.Items.AddRange(mTypeStringList.Strings.ToArray());
			TypeComboBox.SelectedIndex = 0; //none
        }

        /// <summary>
        /// Copies only the identifying fields; the manager is taken from the manager's e-mail, and
        /// the validity text is not filled in.
        /// </summary>
        public TinyCostCentre ConvertToTiny(CostCentreBase c)
        {
            var res = new TinyCostCentre();
            res.OidCompany = c.OidCompany;
            res.OidCostCentre = c.ObjectID;
            res.Code = c.Code;
            res.ShortName = c.Shortname;
            res.Description = c.Description.GetString();
            res.Type = c.CCBType;
            res.Manager = c.EMailManager;
            return res;
        }

        /// <summary>
        /// Resolves in this order: the only row, then the first row if nothing is selected, then
        /// the first selected row, and otherwise an empty TinyCostCentre. Example: 3 rows with the
        /// second selected give mBos[1].
        /// </summary>
        public TinyCostCentre GetSelectedTiny()
        {
            if (mBos.Count == 1) return mBos[0];
            else if (ItemsGrid.SelectedRows.Count == 0 && mBos.Count > 0)
            {
                return mBos[0];
            }
            else if (ItemsGrid.SelectedRows.Count > 0)
            {
                return mBos[ItemsGrid.SelectedRows[0].Index];
            }
            else
            {
                return new TinyCostCentre();
            }
        }

		/// <summary>
		/// Unlike GetSelectedTiny, this returns an empty list when no row is selected; each item is
		/// a copy of its mBos entry, and rows that fail to copy are reported and skipped.
		/// </summary>
		public List<TinyCostCentre> GetSelectedTinies()
		{
			var list = new List<TinyCostCentre>();
			if (mBos.Count == 0) return list;
			if (ItemsGrid.SelectedRows.Count == 0) return list;
			foreach (DataGridViewRow row in ItemsGrid.SelectedRows)
			{
				try
				{
					list.Add(new TinyCostCentre(mBos[row.Index]));
				}
				catch (VException e)
				{
					TVMessageForm.ShowException(e);
				}
			}
			return list;
		}


		/// <summary>
		/// Follows the same fallback order as GetSelectedTiny, but loads the full record for the
		/// chosen row through GetCCPos.
		/// </summary>
		public CostCentreBase GetSelectedCC()
        {
            if (mBos.Count == 1) return GetCCPos(0);
            else if (ItemsGrid.SelectedRows.Count == 0 && mBos.Count > 0)
            {
                return GetCCPos(0);
            }
            else if (ItemsGrid.SelectedRows.Count > 0)
            {
                return GetCCPos(ItemsGrid.SelectedRows[0].Index);
            }
            else
            {
                return new CostCentreBase();
            }
        }

        /// <summary>
        /// Loads each selected row's full record; a row whose load fails is reported and left out,
        /// so the list can be shorter than the selection.
        /// </summary>
        public List<CostCentreBase> GetSelectedCCs()
        {
            var list = new List<CostCentreBase>();
            if (mBos.Count == 0) return list;
            if (ItemsGrid.SelectedRows.Count == 0) return list;
            foreach (DataGridViewRow row in ItemsGrid.SelectedRows)
            {
                try
                {
                    list.Add(new CostCentreBase(CostCentreBase.GetCostCentreBase(mBos[row.Index].OidCostCentre)));
                }
                catch (VException e)
                {
                    TVMessageForm.ShowException(e);
                }
            }
            return list;
        }

        #region datenbindungsliste

        private void Cancel_Button_Click(object sender , EventArgs e)
        {
            // Clears the selection, so GetSelectedTinies and GetSelectedCCs return empty lists
            // after a cancel; the single-item getters still fall back to the first row.
            ItemsGrid.ClearSelection();
        }

        #endregion datenbindungsliste

        private void button2_Click(object sender , EventArgs e)
		{
            // The caller reads this flag after a Cancel result; setting the result to Cancel here
            // replaces the OK that the button's own DialogResult applies just before this handler
            // runs.
            IsCallHierarchyDialog = true;
			DialogResult = DialogResult.Cancel;
		}

        private void SaveUserSettings()
        {
            // Clears the stored settings first, so only the description flag is written back under
            // the same key the constructor loads from.
            mFormHelper.UserSettings.ClearSettings();
            mFormHelper.UserSettings.AddSetting("Init", "ShowDescriptions", WithDescription);
            mFormHelper.UserSettings.SaveSettings("SelectCostCentreBase");
        }

        public List<string> AlreadySelectedItems
        {
            get { return mAlreadySelectedItems; }
            set { mAlreadySelectedItems = value; }
        }

        /// <summary>
        /// Replaces the exclusion list with the object IDs of the given records and discards any
        /// earlier list.
        /// </summary>
        public List<CostCentreBase> AlreadySelectedCostCentreBases
        {
            set
            {
                mAlreadySelectedItems = new List<string>();
                foreach (var cc in value)
                {
                    mAlreadySelectedItems.Add(cc.ObjectID);
                }
            }
        }

        /// <summary>
        /// Same as AlreadySelectedCostCentreBases, but takes the IDs from the TinyCostCentre rows.
        /// </summary>
        public List<TinyCostCentre> AlreadySelectedTinies
        {
            set
            {
                mAlreadySelectedItems = new List<string>();
                foreach (var cc in value)
                {
                    mAlreadySelectedItems.Add(cc.OidCostCentre);
                }
            }
        }

        public string HierarchyOid
        {
            get { return mOidHierarchy; }
            set { mOidHierarchy = value; }
        }

        public string CompanyOid
        {
            get { return mOidCompany; }
            set { mOidCompany = value; }
        }

        public string CodeFrom
        {
            get { return CodeFromEdit.Text; }
            // Trims the value, so a code made of spaces becomes empty and makes ShowForm open the
            // dialog instead of searching.
            set { CodeFromEdit.Text = value.Trim(); }
        }

        public string CodeTo
        {
            get { return CodeToEdit.Text; }
            set { CodeToEdit.Text = value.Trim(); }
        }

        public string ShortName
        {
            get { return ShortnameEdit.Text; }
            set { ShortnameEdit.Text = value; }
        }

        public bool IsCallHierarchyDialog
        {
            get { return mIsCallHierarchyDlg; }
            set { mIsCallHierarchyDlg = value; }
        }

        private bool WithDescription
        {
            get { return IsWithDescriptionCheckBox.Checked; }
            set { IsWithDescriptionCheckBox.Checked = value; }
        }

        public string Description
        {
            get { return DescriptionEdit.Text; }
            set { DescriptionEdit.Text = value; }
        }

        public string Leader
        {
            get { return LeaderEdit.Text; }
            set { LeaderEdit.Text = value; }
        }

        public bool IsWithLeader
        {
            get { return LeaderCheckBox.Checked; }
            set { LeaderCheckBox.Checked = value; }
        }

        public bool IsWithValid
        {
            get { return WithValidCheckBox.Checked; }
            set { WithValidCheckBox.Checked = value; }
        }

        public bool IsWithValues
        {
            get { return WithValuesCheckBox.Checked; }
            set { WithValuesCheckBox.Checked = value; }
        }

        public bool IsWithAmount
        {
            get { return WithAmountCheckBox.Checked; }
            set { WithAmountCheckBox.Checked = value; }
        }

        public bool IsWithAdmissibleCT
        {
            get { return AdmissibleCheckBox.Checked; }
            set { AdmissibleCheckBox.Checked = value; }
        }

        public bool MultiSelect
        {
            get { return ItemsGrid.MultiSelect; }
            set { ItemsGrid.MultiSelect = value; }
        }

        public DateTime ValidDate
        {
            // An empty date field gives DateTime.MinValue.
            get { return ValidFromDateField.GetDate(); }
            set { ValidFromDateField.SetDate(value); }
        }

        public CCBTypeEnum Type
        {
            // Converts between the combo box position and the enum through mTypeStringList, the
            // same list the items were filled from.
            get { return mTypeStringList.GetEnum(TypeComboBox.SelectedIndex); }
            set { TypeComboBox.SelectedIndex = mTypeStringList.GetIndex(value); }
        }

        #region AutoEvents

        private void IsLongDescriptionCheckBox_Click(object sender , EventArgs e)
        {
            DescriptionEdit.Enabled = IsWithDescriptionCheckBox.Checked;
            // Saves the setting on every click, so the choice is kept even if the dialog is then
            // cancelled.
            SaveUserSettings();
        }

        private void LeaderCheckBox_Click(object sender , EventArgs e)
        {
            LeaderEdit.Enabled = LeaderCheckBox.Checked;
        }

        private void WithValidCheckBox_Click(object sender , EventArgs e)
        {
            ValidFromDateField.Enabled = WithValidCheckBox.Checked;
        }

        #endregion AutoEvents

        private void contextMenuStrip1_Opening(object sender , System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
