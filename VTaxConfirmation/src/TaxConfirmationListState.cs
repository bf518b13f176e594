/*
 * Drives a grid of tax confirmation entries, where each row is a ledger entry that is either
 * ticked as confirmed with a tax date or given a replacement tax code and nominal account.
 * Initialize loads the finance setup and splits the company's tax codes into two lists: codes that
 * need confirmation feed the filter dropdown, and the rest feed the grid's column 1 combo.
 * GetCallback loads entries using the frame's filter fields. FillData writes one entry into row
 * mPos, and RetrieveData copies the edited row back into that entry's confirmation. A CSV import
 * matches file lines to grid rows, fills their confirmation cells and reports each line it cannot
 * apply.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace VTaxConfirmation {


    /// <summary>
    /// Grid columns are: 0 confirmed checkbox, 1 replacement tax code, 2 nominal account code, 3
    /// confirmation date, 4 company account code, 5 its short address, 6 reference number, 7
    /// sequence number, 8 document date, 9 transaction total, 10 entry amount, 11 currency code,
    /// and 12 the entry's own tax code. FillData, RetrieveData, the grid callbacks and the CSV
    /// import all rely on these indices, so moving a column means updating every one of them.
    /// </summary>
    public class TaxConfirmationListState : NomledgerHelpers.VNewAccountingCallbackListState<NomledgerPLWrapper.TaxConfirmationEntry, NomledgerPLWrapper.TaxConfirmationEntryCallback, VarCom10.EmptyData> {
        public static string STATE_ID = "TaxConfirmationListState";


        private TVTaxConfirmationListFrame mFrame;

        private TaxConfirmationController mController;

        private VNomledgerDialogs.TVSelectAccountForm mSelectAccount;

        private NomledgerPLWrapper.TaxConfirmationEntryFilter mFilter;

        /// <summary>
        /// Built by FillTaxCodeLists and used to look up a tax code object and its tax account from
        /// a string key. It stays null until the finance setup has loaded, so RetrieveData and
        /// GridComboBoxDataChanged depend on Initialize having got past that point.
        /// </summary>
        private NomledgerStringLists.InvoiceTaxCodeWithAccountStringList mTaxCodeStringList;

        /// <summary>
        /// Holds tax codes that require confirmation, stored as code/code pairs after an "All"
        /// entry whose object is a single space. IsTaxCodeConfirmed checks membership against its
        /// strings.
        /// </summary>
        private VarCom10.TTntStringList listConfirm;

        /// <summary>
        /// Holds tax codes that need no confirmation. Index 0 is a blank entry, and each later
        /// object is the key into mTaxCodeStringList, so a combo index or display string maps back
        /// to a tax code through this list.
        /// </summary>
        private VarCom10.TTntStringList listNOTConfirm;

        /// <summary>
        /// Has one slot per grid row: "true" or "false" for whether the row's company account is a
        /// customer, or an empty string when the row has no company account. The CSV import
        /// compares field 2 of each line against it.
        /// </summary>
        private readonly System.Collections.Generic.List<string> customerTypes;

        /// <summary>
        /// Backing list for the filter dropdown TaxCodeComboBox1. Its strings match the dropdown
        /// items one to one, and its objects hold the value GetFilterData sends as ChosenTaxCode.
        /// Index 0 is "All" with object " ".
        /// </summary>
        private VarCom10.TTntStringList comboBoxHelpList;

        /// <summary>
        /// Set by FillData when a loaded row already has a confirmation and reset by Load. It makes
        /// IsPostable true even before any edit.
        /// </summary>
        private bool mPostableLines = false;

        /// <summary>
        /// Supplies the CSV file name and the ddmmyyyDateFormat flag, which decides how dates in
        /// the file are read.
        /// </summary>
        private ImportCSVDialog mImportCSVDialog;

        /// <summary>
        /// Only empty containers are created here; no tax codes or entries are loaded until
        /// Initialize runs.
        /// </summary>
        public TaxConfirmationListState(TVTaxConfirmationListFrame frame, TaxConfirmationController controller) : base(frame.Grid, controller) {
            mFrame = frame;
            mController = controller;
            mSelectAccount = new VNomledgerDialogs.TVSelectAccountForm();
            mFilter = new NomledgerPLWrapper.TaxConfirmationEntryFilter();
            listConfirm = new VarCom10.TTntStringList();
            listNOTConfirm = new VarCom10.TTntStringList();
            comboBoxHelpList = new VarCom10.TTntStringList();
            customerTypes = new System.Collections.Generic.List<string>();
            mImportCSVDialog = new ImportCSVDialog();
            // Column 1 offers the codes that need no confirmation, in the order of listNOTConfirm.
            mGrid.AssignComboItems(listNOTConfirm);
        }


        /// <summary>
        /// Stops the print callback and detaches this state from the frame, then releases the
        /// dialogs, filter and lists this state created. Each one is null-checked first, because
        /// mTaxCodeStringList stays null when the finance setup never loaded.
        /// </summary>
        private void DisposeResources() {
            this.StopPrintCallback();
            mFrame.SetState(null);
            System.IDisposable temp59;
            System.IDisposable temp60;
            System.IDisposable temp61;
            System.IDisposable temp62;
            System.IDisposable temp63;
            System.IDisposable temp64;
            System.IDisposable tempLocal_9620 = this.mImportCSVDialog;
            if ((tempLocal_9620 != null)) {
                tempLocal_9620.Dispose();
            }
            temp59 = ((System.IDisposable)(mFilter as System.IDisposable));
            if ((temp59 != null)) {
                temp59.Dispose();
            }
            temp60 = ((System.IDisposable)(this.mSelectAccount));
            if ((temp60 != null)) {
                temp60.Dispose();
            }
            temp61 = ((System.IDisposable)(this.listConfirm as System.IDisposable));
            if ((temp61 != null)) {
                temp61.Dispose();
            }
            temp62 = ((System.IDisposable)(this.listNOTConfirm as System.IDisposable));
            if ((temp62 != null)) {
                temp62.Dispose();
            }
            temp63 = ((System.IDisposable)(this.mTaxCodeStringList as System.IDisposable));
            if ((temp63 != null)) {
                temp63.Dispose();
            }
            temp64 = ((System.IDisposable)(this.comboBoxHelpList as System.IDisposable));
            if ((temp64 != null)) {
                temp64.Dispose();
            }
            this.IsWritingTranslation();
        }

        public override VarCom10.TVTranslator GetTranslator() {
            VarCom10.TVTranslator retValue = default;
            retValue = mFrame.ListTranslator;
            return retValue;
        }

        /// <summary>
        /// If the finance setup cannot be loaded, an empty company is set and the method returns
        /// before the tax code lists are built, so the filter dropdown offers only "All".
        /// </summary>
        public override void Initialize() {
            BaseWrapper.VException accountingException = null;
            mFrame.SetState(this);
            mGrid.SetState(this);
            this.CheckCompany();
            // On a repeat Initialize the lists still hold the previous company's codes, so they
            // and the dropdown are emptied before being rebuilt. Without this, codes would be
            // added twice.
            if (((this.mTaxCodeStringList != null) || (this.comboBoxHelpList.Count > 0))) {
                ClearTaxCodeComboBox();
            }
            try {
                mAccountingStateHelper.GetFinanceSetup();
            } catch (BaseWrapper.VException e) {
                accountingException = e;
                BaseWrapper.CompanyShort tempComp = new BaseWrapper.CompanyShort();
                mAccountingStateHelper.SetCompanyShort(tempComp);
                this.GeneralExceptionHandler(accountingException);
                InitTaxCodeComboBox();
                return;
            }
            // FillTaxCodeLists fills only listConfirm and listNOTConfirm. The filter dropdown
            // starts with just "All" and gains confirmed codes row by row as FillData runs.
            FillTaxCodeLists();
            InitTaxCodeComboBox();
            // With no valid current row, mPos is set to -1 and the document controller gets an
            // empty business object instead of the selected entry.
            if (!this.IsValid()) {
                this.mPos = -1;
                mDocumentController.SetBoInterface(new BaseWrapper.EmptyBoInterface());
            }
            else {
                mDocumentController.SetBoInterface(this.GetSelected());
            }
            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Empties every tax code list and the filter dropdown together, which keeps
        /// comboBoxHelpList and the dropdown items parallel. mTaxCodeStringList may still be null
        /// on the first call, hence the null-conditional.
        /// </summary>
        public void ClearTaxCodeComboBox() {
            this.mTaxCodeStringList?.Clear();
            comboBoxHelpList.Clear();
            listConfirm.Clear();
            listNOTConfirm.Clear();
            this.mFrame.TaxCodeComboBox1.Items.Clear();
        }

        /// <summary>
        /// Copies comboBoxHelpList into the dropdown, first adding the "All" entry when the list is
        /// empty. Items are appended, not replaced, so the dropdown should already be empty, as
        /// ClearTaxCodeComboBox leaves it.
        /// </summary>
        public void InitTaxCodeComboBox() {
            if ((comboBoxHelpList.Count == 0)) {
                comboBoxHelpList.AddObject("All", " ");
            }
            this.mFrame.TaxCodeComboBox1.Items.AddRange(comboBoxHelpList.Strings.ToArray());
            // Index 0 must be selected because GetFilterData indexes comboBoxHelpList with
            // SelectedIndex, and an index of -1 would throw there.
            mFrame.TaxCodeComboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds mTaxCodeStringList from the finance setup's company and ledger, passing a newly
        /// created VDate, then splits it by confirmation. The VDate is disposed in finally either
        /// way; if construction throws, the exception reaches the caller and the split does not
        /// run.
        /// </summary>
        public void FillTaxCodeLists() {
            BaseWrapper.VDate currDate = default;
            currDate = new BaseWrapper.VDate();
            try {
                mTaxCodeStringList = new NomledgerStringLists.InvoiceTaxCodeWithAccountStringList(true, currDate, mAccountingStateHelper.GetCompanyShort().ObjectID, mAccountingStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), true);
            }
            finally {
                ((System.IDisposable)(currDate)).Dispose();
            }
            this.SplitTaxCodesByConfirmation();
        }

        /// <summary>
        /// Writes the entry at mPos into that grid row inside a Guard on the document controller,
        /// which is disposed in finally. Where the entry lacks a confirmation, tax code, account or
        /// company account, the matching cells are still written, from a new VString, so no cell
        /// keeps an earlier value.
        /// </summary>
        public override void FillData() {
            NomledgerPLWrapper.TaxConfirmationEntry entry = null;
            NomledgerPLWrapper.TaxConfirmation conf = null;
            FrameworkWrapper.VCurrency crncy = null;
            BaseWrapper.VString temp66 = default(BaseWrapper.VString);
            BaseWrapper.VString temp67 = default(BaseWrapper.VString);
            BaseWrapper.VString temp68 = default(BaseWrapper.VString);
            BaseWrapper.VString temp69 = default(BaseWrapper.VString);
            BaseWrapper.VString temp70 = default(BaseWrapper.VString);
            BaseWrapper.VString temp71 = default(BaseWrapper.VString);
            BaseWrapper.VString temp72 = default(BaseWrapper.VString);
            entry = null;
            conf = null;
            crncy = null;
            if (!this.IsValid()) {
                return ;
            }
            VarCom10.Guard beginPaintMgmt = new VarCom10.Guard(mDocumentController);
            try {
                entry = this.GetSelected();
                mGrid.SetCellValue(0, this.mPos, entry.IsConfirmed);
                if (entry.HasConfirmation) {
                    conf = entry.Confirmation;
                    if (conf.HasTaxCode) {
                        mGrid.SetCellValue(1, this.mPos, (string)(conf.TaxCode.GetCode()));
                    }
                    else {
                        temp66 = new BaseWrapper.VString();
                        try {
                            mGrid.SetCellValue(1, this.mPos, (string)(temp66));
                        }
                        finally {
                            ((System.IDisposable)(temp66)).Dispose();
                        }
                    }
                    if (conf.HasAccount) {
                        mGrid.SetCellValue(2, this.mPos, (string)(conf.Account.GetCode()));
                    }
                    else {
                        temp67 = new BaseWrapper.VString();
                        try {
                            mGrid.SetCellValue(2, this.mPos, (string)(temp67));
                        }
                        finally {
                            ((System.IDisposable)(temp67)).Dispose();
                        }
                    }
                    mGrid.SetCellValue(3, this.mPos, conf.Date);
                    // Any row with an existing confirmation makes the list postable; see
                    // IsPostable.
                    mPostableLines = true;
                }
                else {
                    temp68 = new BaseWrapper.VString();
                    try {
                        mGrid.SetCellValue(1, this.mPos, (string)(temp68));
                    }
                    finally {
                        ((System.IDisposable)(temp68)).Dispose();
                    }
                    temp69 = new BaseWrapper.VString();
                    try {
                        mGrid.SetCellValue(2, this.mPos, (string)(temp69));
                    }
                    finally {
                        ((System.IDisposable)(temp69)).Dispose();
                    }
                    temp70 = new BaseWrapper.VString();
                    try {
                        mGrid.SetCellValue(3, this.mPos, (string)(temp70));
                    }
                    finally {
                        ((System.IDisposable)(temp70)).Dispose();
                    }
                }
                if (entry.HasCompanyAccount) {
                    mGrid.SetCellValue(4, this.mPos, (string)(entry.CompanyAccount.GetCode()));
                    mGrid.SetCellValue(5, this.mPos, (string)(entry.CompanyAccount.GetShortAddress()));
                    // customerTypes is indexed by row. When mPos is past its end a value is
                    // appended, otherwise the slot is overwritten on refill. Append places the
                    // value at index Count, so the list lines up with the rows when they are
                    // filled in ascending order from 0.
                    if ((this.customerTypes.Count <= this.mPos)) {
                        if (entry.CompanyAccount.IsCustomer()) {
                            customerTypes.Add("true");
                        }
                        else {
                            customerTypes.Add("false");
                        }
                    }
                    else if (entry.CompanyAccount.IsCustomer()) {
                        customerTypes[this.mPos] = "true";
                    }
                    else {
                        customerTypes[this.mPos] = "false";
                    }
                }
                else {
                    temp71 = new BaseWrapper.VString();
                    try {
                        mGrid.SetCellValue(4, this.mPos, (string)(temp71));
                    }
                    finally {
                        ((System.IDisposable)(temp71)).Dispose();
                    }
                    temp72 = new BaseWrapper.VString();
                    try {
                        mGrid.SetCellValue(5, this.mPos, (string)(temp72));
                    }
                    finally {
                        ((System.IDisposable)(temp72)).Dispose();
                    }
                    // A row without a company account stores an empty string, which CompareAsBool
                    // matches only against an empty customer flag.
                    if ((this.customerTypes.Count <= this.mPos)) {
                        this.customerTypes.Add("");
                    }
                    else {
                        this.customerTypes[this.mPos] = "";
                    }
                }
                mGrid.SetCellValue(6, this.mPos, (string)(entry.Transaction.GetReferenceNumber()));
                mGrid.SetCellValue(7, this.mPos, (string)(entry.Transaction.GetSequenceNumber()));
                mGrid.SetCellValue(8, this.mPos, entry.Transaction.GetDocumentDate());
                // GetCurrency picks the transaction's foreign currency when it has a rate,
                // otherwise the base currency. The total and the entry amount pass through its
                // Format before display. A VException in this block leaves cells 9 and 10
                // unwritten for this refill, but the currency code and the later cells are still
                // set.
                crncy = this.GetCurrency(this.mPos);
                try {
                    decimal totalAmount = entry.Transaction.GetTotal().ToDecimal();
                    decimal total = crncy.Format(totalAmount);
                    mGrid.SetCellValue(9, this.mPos, total);
                    decimal amount = entry.Entry.GetAmount().ToDecimal();
                    decimal amt = crncy.Format(amount);
                    mGrid.SetCellValue(10, this.mPos, amt);
                }
                catch (BaseWrapper.VException) {
                }
                mGrid.SetCellValue(11, this.mPos, crncy.Code);
                mGrid.SetCellValue(12, this.mPos, (string)(entry.Entry.GetTaxCode().GetTaxCodeShort().GetCode()));
                // Each loaded row offers its own tax code to the filter dropdown;
                // FillTaxCodeComboBox adds it only when it is a confirmable code that is not
                // listed yet.
                mController.ActiveImportButton();
                this.FillTaxCodeComboBox((string)(entry.Entry.GetTaxCode().GetTaxCodeShort().GetCode()));
            }
            finally {
                ((System.IDisposable)(beginPaintMgmt)).Dispose();
            }
        }

        /// <summary>
        /// Copies the grid row at mPos back into the selected entry's confirmation, and only when
        /// the row is valid and mChanged is set. The in-place editor is closed and editor mode
        /// switched off before any cell is read.
        /// </summary>
        public override void RetrieveData() {
            NomledgerPLWrapper.TaxConfirmationEntry entry = null;
            NomledgerPLWrapper.TaxConfirmation conf = null;
            entry = null;
            string What = null;
            NomledgerWrapper.NominalLedgerItemShort LedgerItemShort = null;
            BaseWrapper.VString temp73 = default(BaseWrapper.VString);
            BaseWrapper.VException except = null;
            if ((!this.IsValid() || !this.mChanged)) {
                return ;
            }
            this.mGrid.HideInplaceEdit();
            mGrid.EditorMode = false;
            entry = this.GetSelected();
            entry.InitConfirmationIf();
            conf = entry.Confirmation;
            bool state = this.mGrid.GetCellValueAsBool(0, this.mPos);
            // An unticked row with a linked confirmation takes its tax code and account from the
            // link and ignores cells 1 and 2, which GridIsCellEditable keeps read-only for such
            // rows. Every other row, ticked or not, reads them from the grid.
            if ((entry.HasLinkedConfirmation && (state == false))) {
                if (entry.LinkedConfirmation.HasTaxCode) {
                    conf.TaxCode = entry.LinkedConfirmation.TaxCode;
                }
                else {
                    conf.ClearTaxCode();
                }
                if (entry.LinkedConfirmation.HasAccount) {
                    conf.Account = entry.LinkedConfirmation.Account;
                }
                else {
                    conf.ClearAccount();
                }
            }
            else {
                // getCode maps the column 1 display text to its key through listNOTConfirm. Text
                // not found there yields an empty string, which clears the tax code.
                What = this.getCode();
                if (!string.IsNullOrEmpty(What)) {
                    conf.TaxCode = new NomledgerWrapper.TaxCodeShort(this.mTaxCodeStringList.GetObject(What).GetTaxCode());
                }
                else {
                    conf.ClearTaxCode();
                }
                // Column 2 holds an account code, which is resolved against the finance setup's
                // ledger; a copy of the result is stored. If the lookup throws VException, the
                // error is shown and the account is cleared rather than left at its old value.
                What = this.mGrid.GetCellValueAsString(2, this.mPos);
                if (!string.IsNullOrEmpty(What)) {
                    try {
                        temp73 = new BaseWrapper.VString(What);
                        try {
                            LedgerItemShort = new NomledgerWrapper.NominalLedgerItemShort(NomledgerWrapper.NominalLedgerItemShort.GetNominalAccountByCode(mAccountingStateHelper.GetFinanceSetup().GetLedger(), temp73));
                        }
                        finally {
                            ((System.IDisposable)(temp73)).Dispose();
                        }
                        try {
                            conf.Account = new NomledgerWrapper.NominalLedgerItemShort(LedgerItemShort);
                        }
                        finally {
                            ((System.IDisposable)(LedgerItemShort)).Dispose();
                        }
                    }
                    catch (BaseWrapper.VException errWrap) {
                        except = errWrap;
                        this.GeneralExceptionHandler(except);
                        conf.ClearAccount();
                    }
                }
                else {
                    conf.ClearAccount();
                }
            }
            // The date is always read from column 3, on the linked-confirmation path too, before
            // the confirmation is assigned back to the entry.
            conf.Date = this.mGrid.GetCellValueAsVDate(3, this.mPos).ToDateTime();
            entry.Confirmation = conf;
        }

        public override string GetId() {
            string retValue = default;
            retValue = STATE_ID;
            return retValue;
        }

        /// <summary>
        /// Select all needs only a valid row. Unselect and reverse both follow IsPostable, and
        /// detail follows whether the next state can be entered.
        /// </summary>
        public override void UpdateActions() {
            mFrame.SelectAllItemsAction.Enabled = this.IsValid();
            mFrame.UnselectAllItemsAction.Enabled = IsPostable();
            mFrame.ReverseSelectionAction.Enabled = IsPostable();
            mFrame.DetailAction.Enabled = this.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE);
        }

        /// <summary>
        /// Commits only the currently selected entry, under the current company.
        /// </summary>
        public override void SaveImpl() {
            this.GetSelected().Commit(mAccountingStateHelper.GetCompanyShort());
        }

        /// <summary>
        /// Clears the postable flag before the base reload, so afterwards it reflects only rows
        /// that the coming load fills with an existing confirmation.
        /// </summary>
        public override void Load() {
            mPostableLines = false;
            base.Load();
        }

        public override NomledgerPLWrapper.TaxConfirmationEntryCallback GetCallback() {
            NomledgerPLWrapper.TaxConfirmationEntryCallback retValue = default;
            // Entries are queried with the filter rebuilt from the frame's current field values
            // each time a callback is requested.
            retValue = NomledgerPLWrapper.TaxConfirmationEntry.GetTaxConfirmationEntries(mAccountingStateHelper.GetCompanyShort(), GetFilterData(), 0);
            return retValue;
        }

        public override bool IsCompanySelectable() {
            bool retValue = default;
            retValue = true;
            return retValue;
        }

        /// <summary>
        /// Columns 3 (confirmation date) and 8 (document date) get a date formatter, and every
        /// other column gets null. A formatter object is created on each call even when it goes
        /// unused.
        /// </summary>
        public override VarCom10.VCellFormatter GridGetCellFormatter(int col, int row) {
            VarCom10.VCellFormatter retValue = default;
            VarCom10.VDateCellFormatter fmt = null;
            fmt = new VarCom10.VDateCellFormatter();
            int tempSwitchCond75 = col;
            switch (tempSwitchCond75) {
                case 3:
                case 8:
                    retValue = fmt;
                    break;
                default:
                    retValue = null;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// On a valid row the checkbox is always editable. Tax code and account are editable only
        /// when the row is unticked, not inland and has no linked confirmation; the date is
        /// editable only when the row is ticked. Example: a ticked foreign row allows columns 0 and
        /// 3, and an unticked inland row allows only column 0. Invalid rows allow nothing.
        /// </summary>
        public override bool GridIsCellEditable(int col, int row) {
            bool retValue = default;
            if (!this.IsValid(row)) {
                retValue = false;
            }
            else {
                int tempSwitchCond82;
                bool state = this.mGrid.GetCellValueAsBool(0, row);
                bool inland = this.GetPos(row).IsInland;
                bool hasLinkedConfirmation = this.GetPos(row).HasLinkedConfirmation;
                int tempSwitchCond87 = col;
                switch (tempSwitchCond87) {
                    case 0:
                        retValue = true;
                        break;
                    case 1:
                    case 2:
                        if (((state == false) 
                                    && ((inland == false) 
                                    && (hasLinkedConfirmation == false)))) {
                            tempSwitchCond82 = 1;
                        }
                        else {
                            tempSwitchCond82 = 0;
                        }
                        retValue = (tempSwitchCond82 != 0);
                        break;
                    case 3:
                        retValue = state;
                        break;
                    default:
                        retValue = false;
                        break;
                }
            }
            return retValue;
        }

        public override void GridGetFormat(int col, int row, ref VarCom10.VFormatType Format, ref int DecimalPlaces) {
            int tempSwitchCond88 = col;
            switch (tempSwitchCond88) {
                case 0:
                    Format = VarCom10.VFormatType.CHECKBOX;
                    break;
                // Columns 1, 4, 5, 6 and 7 leave Format as the caller passed it in.
                case 1:
                case 4:
                case 5:
                case 6:
                case 7:
                    break;
                case 2:
                    Format = VarCom10.VFormatType.GLACCOUNT;
                    break;
                case 3:
                case 8:
                    Format = VarCom10.VFormatType.DATE;
                    break;
                case 9:
                case 10:
                    Format = VarCom10.VFormatType.NUMBER;
                    if (this.IsValid(row)) {
                        // The currency's DecimalPlaces is negated and floored at zero: -2 gives 2
                        // places, while 2 gives -2 and then 0. Rows past the loaded data get 0.
                        DecimalPlaces = -(this.GetCurrency(row).DecimalPlaces);
                        DecimalPlaces = ((DecimalPlaces < 0) 
                                    ? 0 
                                    : DecimalPlaces);
                    }
                    else {
                        DecimalPlaces = 0;
                    }
                    break;
                default:
                    Format = VarCom10.VFormatType.STRING;
                    break;
            }
        }

        /// <summary>
        /// Ticking column 0 fills the date with the transaction's tax date and clears tax code and
        /// account, matching the editability rules for ticked rows. Unticking clears the date and,
        /// for rows with a linked confirmation, restores tax code and account from the link, the
        /// same values RetrieveData would copy. The base handler runs afterwards for every column.
        /// </summary>
        public override void GridCheckBoxClick(int col, int row, bool state) {
            BaseWrapper.VString temp95 = default(BaseWrapper.VString);
            BaseWrapper.VString temp96 = default(BaseWrapper.VString);
            BaseWrapper.VString temp97 = default(BaseWrapper.VString);
            if ((col == 0)) {
                if (state) {
                    this.mGrid.SetCellValue(3, row, new BaseWrapper.VDate(this.GetPos(row).Transaction.GetTaxDate()));
                    temp97 = new BaseWrapper.VString();
                    try {
                        this.mGrid.SetCellValue(1, row, (string)(temp97));
                    }
                    finally {
                        ((System.IDisposable)(temp97)).Dispose();
                    }
                    temp96 = new BaseWrapper.VString();
                    try {
                        this.mGrid.SetCellValue(2, row, (string)(temp96));
                    }
                    finally {
                        ((System.IDisposable)(temp96)).Dispose();
                    }
                }
                else {
                    temp95 = new BaseWrapper.VString();
                    try {
                        this.mGrid.SetCellValue(3, row, (string)(temp95));
                    }
                    finally {
                        ((System.IDisposable)(temp95)).Dispose();
                    }
                    if (this.GetPos(row).HasLinkedConfirmation) {
                        this.mGrid.SetCellValue(1, row, this.GetPos(row).LinkedConfirmation.HasTaxCode ? (string)(this.GetPos(row).LinkedConfirmation.TaxCode.GetCode()) : "");
                        this.mGrid.SetCellValue(2, row, this.GetPos(row).LinkedConfirmation.HasAccount ? (string)(this.GetPos(row).LinkedConfirmation.Account.GetCode()) : "");
                    }
                }
            }
            base.GridCheckBoxClick(col, row, state);
        }

        /// <summary>
        /// Emptying the account cell clears the account on the entry's existing confirmation at
        /// once. Other columns and non-empty values are left for RetrieveData, and valid is never
        /// changed.
        /// </summary>
        public override void GridEditorExit(int col, int row, ref string value, ref bool valid) {
            if ((this.IsValid(row) 
                        && string.IsNullOrEmpty(value))) {
                switch (col) {
                    case 2:
                        if (this.GetPos(row).HasConfirmation) {
                            this.GetPos(row).Confirmation.ClearAccount();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only column 2 opens the account picker, seeded with the trimmed cell text and the
        /// finance setup's ledger; for any other column the result stays None and nothing changes.
        /// A picked account's code is returned through value and save is enabled. InternalException
        /// returns silently, while any other VException is reported first.
        /// </summary>
        public override void GridDetailInvoked(int col, int row, ref string value, bool mustShow) {
            System.Windows.Forms.DialogResult tempRetVal = default;
            NomledgerWrapper.NominalLedgerItemShort Account = null;
            BaseWrapper.VException exception = null;
            Account = null;
            tempRetVal = System.Windows.Forms.DialogResult.None;
            mSelectAccount.SetEnterLikeTab(mDocumentController.GetEnterLikeTab());
            try {
                if ((col == 2)) {
                    tempRetVal = mSelectAccount.ShowAccounts(value.Trim(), mAccountingStateHelper.GetFinanceSetup().GetLedger(), NomledgerWrapper.ProfitEnum.EVERYONE, mustShow);
                }
            }
            catch (BaseWrapper.InternalException) {
                return;
            }
            catch (BaseWrapper.VException errWrap) {
                exception = errWrap;
                this.GeneralExceptionHandler(exception);
                return;
            }
            if ((tempRetVal == System.Windows.Forms.DialogResult.OK) 
                        && (mSelectAccount.GetSelectedAccount() != null)) {
                this.EnableSave();
                Account = mSelectAccount.GetSelectedAccount();
                value = Account.GetCode().ToString();
            }
        }

        /// <summary>
        /// Choosing a tax code in column 1 first clears the account cell. For an index above 0 it
        /// then fills the cell with that code's tax account: the combo index selects the key in
        /// listNOTConfirm, whose position in mTaxCodeStringList is looked up to fetch the account.
        /// Choosing index 0 on a row with a linked confirmation instead ticks the row and writes a
        /// new VDate into column 3.
        /// </summary>
        public override void GridComboBoxDataChanged(int column, int row, int newIndex) {
            BaseWrapper.VString temp119 = default(BaseWrapper.VString);
            NomledgerWrapper.NominalLedgerItemMedium LedgerItemMedium = null;
            LedgerItemMedium = null;
            if ((column == 1)) {
                int tempIndex = new int();
                temp119 = new BaseWrapper.VString();
                try {
                    this.mGrid.SetCellValue(2, row, (string)(temp119));
                }
                finally {
                    ((System.IDisposable)(temp119)).Dispose();
                }
                if ((newIndex > 0)) {
                    tempIndex = this.mTaxCodeStringList.IndexOf(listNOTConfirm.Objects[newIndex].ToString());
                    this.mTaxCodeStringList.GetTaxAccount(ref LedgerItemMedium, tempIndex);
                    try {
                        this.mGrid.SetCellValue(2, row, (string)(LedgerItemMedium.GetCode()));
                    }
                    finally {
                        ((System.IDisposable)(LedgerItemMedium)).Dispose();
                    }
                }
                else if (this.GetPos(row).HasLinkedConfirmation) {
                    this.mGrid.SetCellValue(0, row, true);
                    this.mGrid.SetCellValue(3, row, new BaseWrapper.VDate());
                    this.mGrid.SetCellValue(2, row, new BaseWrapper.VString());
                }
            }
            base.GridComboBoxDataChanged(column, row, newIndex);
        }

        /// <summary>
        /// Runs under a wait cursor that is disposed in finally. Once the file dialog is confirmed,
        /// save is enabled and RetrieveData stores the current row's pending edits before file
        /// lines can overwrite grid cells.
        /// </summary>
        public void ImportCSVActionExecute() {
            VarCom10.VWaitCursor vWaitCursor = null;
            string line;
            System.IO.StreamReader file;
            VarCom10.TTntStringList stringList = null;
            file = null;
            line = null;
            System.Exception exc = null;
            VarCom10.VWaitCursor temp122 = new VarCom10.VWaitCursor();
            try {
                vWaitCursor = temp122;
                if ((mImportCSVDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                    return;
                }
                this.EnableSave();
                this.RetrieveData();
                stringList = new VarCom10.TTntStringList();
                try {
                    // The StreamReader detects the encoding from a byte order mark and otherwise
                    // reads UTF-8. The whole file is read into memory first; any exception while
                    // opening or reading shows its message and ends the import with nothing
                    // applied.
                    file = new System.IO.StreamReader(mImportCSVDialog.GetFileName());
                    try {
                        line = null;
                        while (((line = file.ReadLine()) != null)) {
                            stringList.Add(line);
                        }
                    }
                    finally {
                        ((System.IDisposable)(file)).Dispose();
                    }
                }
                catch (System.Exception exception) {
                    exc = exception;
                    System.Windows.Forms.MessageBox.Show(exc.Message, "VWE Error Message", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                // Lines are applied only after the file has been fully read and closed.
                this.ProceedDataFromFile(stringList);
            }
            finally {
                ((System.IDisposable)(vWaitCursor)).Dispose();
            }
        }

        /// <summary>
        /// Sorts the column 12 tax codes of ticked rows and of unticked rows into two sets and
        /// passes them on, so the filter dropdown can drop codes whose rows are all ticked. A code
        /// found in both sets is kept.
        /// </summary>
        public void SeparateSelectedTaxCodes() {
            int Row;
            System.Collections.Generic.HashSet<string> selectedCodes = null;
            System.Collections.Generic.HashSet<string> restOfCodes = null;
            restOfCodes = null;
            selectedCodes = new System.Collections.Generic.HashSet<string>();
            restOfCodes = new System.Collections.Generic.HashSet<string>();
            int RowCount = this.mGrid.GetRowCount();
            for (
            Row = 0; (Row < RowCount); 
            Row++) {
                if (mGrid.GetCellValueAsBool(0, Row)) {
                    selectedCodes.Add(mGrid.GetCellValueAsString(12, Row));
                }
                else {
                    restOfCodes.Add(mGrid.GetCellValueAsString(12, Row));
                }
            }
            this.EraseTaxCodesIfNeeded(selectedCodes, restOfCodes);
        }

        /// <summary>
        /// restOfCodes is modified: each shared code is removed from it during the loop. A code is
        /// removed from comboBoxHelpList too, so that list stays parallel to the dropdown, and
        /// "All" is selected as after an addition.
        /// </summary>
        public void EraseTaxCodesIfNeeded(System.Collections.Generic.HashSet<string> selectedCodes, System.Collections.Generic.HashSet<string> restOfCodes) {
            string str = null;
            int index;
            // restOfCodes.Remove returns false when no unticked row has the code, and only then is
            // the code dropped. Example: ticked rows with A and B plus an unticked row with A give
            // selected {A, B} and rest {A}, so A stays and B is removed from both the dropdown and
            // comboBoxHelpList.
            if ((selectedCodes.Count > 0)) {
                System.Collections.Generic.HashSet<string>.Enumerator enumerator130 = selectedCodes.GetEnumerator();
                try {
                    while (enumerator130.MoveNext()) {
                        str = enumerator130.Current;
                        if ((restOfCodes.Remove(str) == false)) {
                            this.mFrame.TaxCodeComboBox1.Items.Remove(str);
                            index = comboBoxHelpList.IndexOf(str);
                            if ((index >= 0)) {
                                comboBoxHelpList.Objects.RemoveAt(index);
                                comboBoxHelpList.Strings.RemoveAt(index);
                                mFrame.TaxCodeComboBox1.SelectedIndex = 0;
                            }
                        }
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator130)).Dispose();
                }
            }
        }

        /// <summary>
        /// True when a loaded row carried a confirmation or when IsSaveable reports true.
        /// </summary>
        public bool IsPostable() {
            bool retValue = default;
            int tempBoolConv = 0;
            if ((this.mPostableLines 
                        || this.IsSaveable())) {
                tempBoolConv = 1;
            }
            retValue = (tempBoolConv != 0);
            return retValue;
        }

        /// <summary>
        /// Applies GridCheckBoxClick to every loaded row, flipping each row's current tick when
        /// reverse is set and otherwise passing stateForAll, so the date, tax code and account
        /// cells change as on a manual click. The current cell then moves to the first row's
        /// checkbox. Nothing happens when no rows are loaded.
        /// </summary>
        public void ChangeSelection(bool reverse, bool stateForAll) {
            if (((this.mBos != null) 
                        && (mBos.Count > 0))) {
                int i = 0;
                for (
                ; (i < mBos.Count); 
                i++) {
                    if (reverse) {
                        this.GridCheckBoxClick(0, i, (this.mGrid.GetCellValueAsBool(0, i) == false));
                    }
                    else {
                        this.GridCheckBoxClick(0, i, stateForAll);
                    }
                }
                this.mGrid.CurrentCell = this.mGrid[0, 0];
            }
        }

        /// <summary>
        /// Adds the fixed first entries, then sorts every non-empty, non-blank string of
        /// mTaxCodeStringList by its tax code's confirmation flag. Confirmed codes are stored as
        /// code/code, and the others as code plus the original string, which stays the key for
        /// GetObject. Both lists must be empty beforehand, as ClearTaxCodeComboBox leaves them, or
        /// the first entries repeat.
        /// </summary>
        public void SplitTaxCodesByConfirmation() {
            NomledgerWrapper.TaxCodeShort tConf = null;
            string data = null;
            tConf = null;
            listConfirm.AddObject("All", " ");
            listNOTConfirm.AddObject(" ", " ");
            int tempInt = 0;
            System.Collections.Generic.List<string>.Enumerator enumerator133 = mTaxCodeStringList.ToList().GetEnumerator();
            try {
                while (enumerator133.MoveNext()) {
                    data = enumerator133.Current;
                    if ((!string.IsNullOrEmpty(data) 
                                && (data.Equals(" ") == false))) {
                        tConf = new NomledgerWrapper.TaxCodeShort(this.mTaxCodeStringList.GetObject(data).GetTaxCode());
                        if (tConf.GetConfirmation()) {
                            tempInt = listConfirm.AddObject((string)(tConf.GetCode()), (string)(tConf.GetCode()));
                        }
                        else {
                            tempInt = listNOTConfirm.AddObject((string)(tConf.GetCode()), data);
                        }
                    }
                }
            }
            finally {
                ((System.IDisposable)(enumerator133)).Dispose();
            }
        }

        /// <summary>
        /// While the helper list is still empty, the dropdown is initialised and str is not added.
        /// Otherwise str is appended to both the helper list and the dropdown, keeping them
        /// parallel, and the selection resets to "All".
        /// </summary>
        private void FillTaxCodeComboBox(string str) {
            if ((comboBoxHelpList.Count == 0)) {
                this.InitTaxCodeComboBox();
            }
            else if (((this.IsTaxCodeAlreadyPresent(str) 
                        == false) 
                        && this.IsTaxCodeConfirmed(str))) {
                comboBoxHelpList.AddObject(str, str);
                this.mFrame.TaxCodeComboBox1.Items.Add(str);
                mFrame.TaxCodeComboBox1.SelectedIndex = 0;
            }
        }

        private bool IsTaxCodeAlreadyPresent(string str) {
            bool retValue = default;
            retValue = this.mFrame.TaxCodeComboBox1.Items.Contains(str);
            return retValue;
        }

        private bool IsTaxCodeConfirmed(string str) {
            bool retValue = default;
            retValue = listConfirm.Strings.Contains(str);
            return retValue;
        }

        /// <summary>
        /// Refreshes the single shared filter from the frame on every request. ChosenTaxCode is the
        /// helper list object at the dropdown index: " " for "All", otherwise the code itself.
        /// </summary>
        private NomledgerPLWrapper.TaxConfirmationEntryFilter GetFilterData() {
            mFilter.FromDocumentDate = this.mFrame.FromDocDateVDateField.GetVDate().ToDateTime();
            mFilter.ToDocumentDate = this.mFrame.ToDocDateVDateField.GetVDate().ToDateTime();
            mFilter.FromReferenceNo = this.mFrame.FromReferenceNoEdit.Text;
            mFilter.ToReferenceNo = this.mFrame.ToReferenceNoEdit.Text;
            mFilter.Correction = this.mFrame.CorrectionCheckBox.Checked;
            mFilter.ChosenTaxCode = comboBoxHelpList.Objects[mFrame.TaxCodeComboBox1.SelectedIndex].ToString();
            NomledgerPLWrapper.TaxConfirmationEntryFilter retValue = default;
            retValue = mFilter;
            return retValue;
        }

        /// <summary>
        /// A new VCurrency is built on every call, so FillData and GridGetFormat each get their own
        /// object for the row.
        /// </summary>
        private FrameworkWrapper.VCurrency GetCurrency(int pos) {
            NomledgerPLWrapper.TaxConfirmationEntry entry = null;
            entry = this.GetPos(pos);
            FrameworkWrapper.VCurrency retValue = default;
            if (entry.Transaction.HasForeignCurrencyRate()) {
                retValue = new FrameworkWrapper.VCurrency(entry.Transaction.GetForeignCurrencyRate().GetCurrency());
            }
            else {
                retValue = new FrameworkWrapper.VCurrency(mAccountingStateHelper.GetBaseCurrency());
            }
            return retValue;
        }

        /// <summary>
        /// Forces ask-save on for the duration, saves the current row when it is valid and
        /// ShouldSave agrees, then restores the previous flag on every path, including both
        /// exception types. Because of the order, if CheckValues throws, the row is neither copied
        /// back nor saved.
        /// </summary>
        private void HandleChanges() {
            bool saveAsk = default;
            BaseWrapper.VException except = null;
            saveAsk = this.mAskSave;
            try {
                this.SetAskSave(true);
                if ((this.IsValid() && this.ShouldSave())) {
                    this.PerformOnExit();
                    this.CheckValues();
                    this.RetrieveData();
                    this.Save();
                }
                this.SetAskSave(saveAsk);
                mDocumentController.UpdateActions();
            }
            catch (BaseWrapper.InternalException) {
                this.SetAskSave(saveAsk);
                mDocumentController.UpdateActions();
            }
            catch (BaseWrapper.VException except2) {
                except = except2;
                this.SetAskSave(saveAsk);
                mDocumentController.UpdateActions();
                this.GeneralExceptionHandler(except);
            }
        }

        private string getCode() {
            string retValue = default;
            int index = 0;
            string str = null;
            str = this.mGrid.GetCellValueAsString(1, this.mPos);
            index = listNOTConfirm.IndexOf(str);
            if ((index >= 0)) {
                retValue = listNOTConfirm.Objects[index].ToString();
            }
            else {
                retValue = "";
            }
            return retValue;
        }

        /// <summary>
        /// Splits each line on ';' and matches it against the grid. A non-empty hint is shown only
        /// for lines with at least six fields, so shorter lines produce "Invoice not found." but no
        /// message. Any SystemException while matching or applying a line, such as an unparsable
        /// date, becomes "Malformed line.".
        /// </summary>
        private void ProceedDataFromFile(VarCom10.TTntStringList stringList) {
            System.Collections.Generic.List<string> stringToList = null;
            int i = 0;
            string paramsString = null;
            string alertMess = null;
            string line = null;
            stringToList = null;
            paramsString = null;
            alertMess = null;
            i = 0;
            for (
            ; (i < stringList.Count); 
            i++) {
                line = stringList.Strings[i];
                stringToList = new System.Collections.Generic.List<string>();
                stringToList = DivideString(line, 59);
                try {
                    paramsString = CheckIfLoadedInvoiceExistsInDatabase(stringToList);
                }
                catch (System.SystemException) {
                    paramsString = "Malformed line.";
                }
                if (((string.IsNullOrEmpty(paramsString) == false) 
                            && (stringToList.Count >= 6))) {
                    alertMess = "Company: " + stringToList[0] + "\n" 
                                + "Personal Accound Code: " + stringToList[1] + "\n" 
                                + "Reference Number: " + stringToList[3] + "\n" 
                                + "Document Date: " + stringToList[4] + "\n" 
                                + "Sequence Number: " + stringToList[5] + "\n" 
                                + "Hints: " + paramsString + "\n";
                    VarCom10.TVMessageDialog.ShowMessage(alertMess);
                }
            }
        }

        /// <summary>
        /// Expects these fields: 0 company code, 1 company account code, 2 customer flag, 3
        /// reference number, 4 document date, 5 sequence number, and optionally 6 tax date, 7 tax
        /// code, 8 account. The first grid row matching all six key fields receives the new values,
        /// and later matches are ignored. The date is parsed only after the earlier fields match,
        /// because &amp;&amp; stops at the first false.
        /// </summary>
        private string CheckIfLoadedInvoiceExistsInDatabase(System.Collections.Generic.List<string> invoiceParameters) {
            int iter = 0;
            for (
            ; (iter < mGrid.GetRowCount()); 
            iter++) {
                if (((invoiceParameters.Count >= 6) 
                                && CompareStrings(invoiceParameters[0], mAccountingStateHelper.GetCompany().Code) 
                                && CompareStrings(invoiceParameters[1], mGrid.GetCellValueAsString(4, iter)) 
                                && CompareAsBool(invoiceParameters[2], (iter < customerTypes.Count) ? customerTypes[iter] : "") 
                                && CompareStrings(invoiceParameters[3], mGrid.GetCellValueAsString(6, iter)) 
                                && CompareStrings(GetFormatedDateToCompare(invoiceParameters[4]).ToString(), mGrid.GetCellValueAsVDate(8, iter).ToString()) 
                                && CompareStrings(invoiceParameters[5], mGrid.GetCellValueAsString(7, iter)))) {
                    return this.SetNewParametersValesIfNeeded(iter, invoiceParameters);
                }
            }
            return "Invoice not found.";
        }

        /// <summary>
        /// Returns an empty string on success and a hint otherwise. A non-empty tax date in field 6
        /// takes priority and ticks the row with that date. Only when field 6 is empty and the line
        /// has exactly nine fields are the tax code and account used. Example: seven fields with an
        /// empty date give "Tax-Code or account is missing ".
        /// </summary>
        private string SetNewParametersValesIfNeeded(int index, System.Collections.Generic.List<string> listOfParameters) {
            string mess = null;
            string accountCode = null;
            string taxCode = null;
            string date = null;
            taxCode = null;
            accountCode = null;
            mess = "";
            int size = listOfParameters.Count;
            if ((size >= 7)) {
                date = GetFormatedDateToWrite(listOfParameters[6]);
                if ((string.IsNullOrEmpty(date) == false)) {
                    // The row is ticked as a manual tick does (clearing the tax code and account),
                    // then the file's tax date replaces the transaction's own tax date.
                    this.GridCheckBoxClick(0, index, true);
                    mGrid.SetCellValue(3, index, date);
                    // Column 0 is set explicitly after the date, because this class's
                    // GridCheckBoxClick writes only cells 1 to 3.
                    mGrid.SetCellValue(0, index, true);
                    mGrid.SelectCellAt(3, index);
                    return "";
                }
                if ((size == 9)) {
                    taxCode = listOfParameters[7];
                    accountCode = listOfParameters[8];
                    if ((string.IsNullOrEmpty(taxCode) 
                                || string.IsNullOrEmpty(accountCode))) {
                        return "Tax-Code or account is missing ";
                    }
                    // Unticking clears the date; for a linked row it also restores the linked
                    // values, which the next lines overwrite.
                    this.GridCheckBoxClick(0, index, false);
                    mGrid.SetCellValue(2, index, accountCode);
                    mGrid.SelectCellAt(2, index);
                    mGrid.SetCellValue(1, index, taxCode);
                    mGrid.SelectCellAt(1, index);
                    return "";
                }
                else {
                    mess = "Tax-Code or account is missing ";
                }
            }
            else {
                mess = "Tax-date is missing ";
            }
            return mess;
        }

        /// <summary>
        /// Splits on '.' and builds a VDate from the three parts, passing the middle part minus
        /// one; ddmmyyyDateFormat only swaps which outer part goes first. Fewer than three parts,
        /// or a non-numeric part, throw, and the caller reports that line as malformed.
        /// </summary>
        private BaseWrapper.VDate GetFormatedDateToCompare(string date) {
            System.Collections.Generic.List<string> dateParts = null;
            BaseWrapper.VDate resultDate;
            resultDate = null;
            dateParts = null;
            resultDate = null;
            dateParts = new System.Collections.Generic.List<string>();
            dateParts = DivideString(date, 46);
            if (mImportCSVDialog.ddmmyyyDateFormat) {
                resultDate = new BaseWrapper.VDate(int.Parse(dateParts[0]), (int.Parse(dateParts[1]) - 1), int.Parse(dateParts[2]));
            }
            else {
                resultDate = new BaseWrapper.VDate(int.Parse(dateParts[2]), (int.Parse(dateParts[1]) - 1), int.Parse(dateParts[0]));
            }
            return resultDate;
        }

        /// <summary>
        /// Returns the date parts joined with no separator: in file order when ddmmyyyDateFormat is
        /// set, reversed otherwise, so "a.b.c" becomes "abc" or "cba". An empty input gives an
        /// empty string, which makes the caller fall back to tax code and account.
        /// </summary>
        private string GetFormatedDateToWrite(string date) {
            System.Collections.Generic.List<string> dateParts = null;
            string formatedDate = null;
            dateParts = new System.Collections.Generic.List<string>();
            dateParts = DivideString(date, 46);
            formatedDate = "";
            if (string.IsNullOrEmpty(date)) {
                return formatedDate;
            }
            if (mImportCSVDialog.ddmmyyyDateFormat == false) {
                for (
                int iter = (dateParts.Count - 1); (0 <= iter); iter--) {
                    formatedDate += dateParts[iter];
                }
            }
            else {
                formatedDate = ((dateParts[0] + dateParts[1]) + dateParts[2]);
            }
            return formatedDate;
        }

        /// <summary>
        /// string.Compare here uses the current culture, so the match is case-sensitive but
        /// culture-aware, and two nulls compare equal.
        /// </summary>
        private bool CompareStrings(string str1, string str2) {
            bool retValue = default;
            int result = default;
            result = string.Compare(str1, str2);
            if ((result == 0)) {
                retValue = true;
            }
            else {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Normalises a file flag before comparing it with a customerTypes value. "t" or "f" in any
        /// case, and "1" or "0", map to "true" or "false"; anything else is compared lowercased. An
        /// empty flag therefore matches rows that have no company account.
        /// </summary>
        private bool CompareAsBool(string str1, string str2) {
            bool retValue = default;
            string str3 = null;
            string str4 = null;
            str3 = null;
            str4 = null;
            if (((str1.ToLower() == "t") 
                        || (str1.ToLower() == "f"))) {
                string tempLocal_11 = null;
                if ((str1.ToLower() == "t")) {
                    tempLocal_11 = "true";
                }
                else {
                    tempLocal_11 = "false";
                }
                str3 = tempLocal_11;
                retValue = this.CompareStrings(str3, str2.ToLower());
            }
            else if (((str1.ToLower() == "1") 
                        || (str1.ToLower() == "0"))) {
                string tempLocal_12 = null;
                if ((str1 == "1")) {
                    tempLocal_12 = "true";
                }
                else {
                    tempLocal_12 = "false";
                }
                str4 = tempLocal_12;
                retValue = this.CompareStrings(str4, str2.ToLower());
            }
            else {
                retValue = this.CompareStrings(str1.ToLower(), str2.ToLower());
            }
            return retValue;
        }

        /// <summary>
        /// Splits on the character with code splitSign and trims each piece: 59 is ';' for file
        /// lines and 46 is '.' for dates. For "a;b;c" the separator is found at 1 (adds "a"), then
        /// at 3 (adds "b"), then not found, so the tail "c" is added. A string with no separator
        /// returns one element, and a separator at index 0 adds an empty first element.
        /// </summary>
        private System.Collections.Generic.List<string> DivideString(string stringToDivide, sbyte splitSign) {
            int idx = 0;
            System.Collections.Generic.List<string> resultSet = null;
            resultSet = new System.Collections.Generic.List<string>();
            int startIdx = 0;
            idx = 0;
            // The loop only stops once no separator remains.
            do {
                startIdx = stringToDivide.IndexOf(((char)(splitSign)), idx);
                if ((startIdx >= 0)) {
                    resultSet.Add(stringToDivide.Substring(idx, (startIdx - idx)).Trim());
                    idx = (startIdx + 1);
                }
                else if (((startIdx < 0) 
                            && (idx >= 0))) {
                    resultSet.Add(stringToDivide.Substring(idx).Trim());
                }
            }
            while ((startIdx >= 0));
            return resultSet;
        }

        /// <summary>
        /// Resources are released only when disposing is true. The base Dispose runs in finally, so
        /// it still happens if DisposeResources throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
