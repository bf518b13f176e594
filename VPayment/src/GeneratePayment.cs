/*
 * Two grid states for a payment-generation screen. GeneratePaymentOpenItemListState shows the open
 * items of a proposal. In it the user can stop items, flag split payments and edit settlement,
 * discount and payment amounts. It reports each change of a row's payment amount to its parent
 * detail state as a difference, and leaves saving to that parent. GeneratePaymentErrorListState
 * shows a read-only list of errors with translated messages. Each state gets its list through a
 * Set method that stores it and calls Load, and FillData binds grid columns to item properties by
 * position. For the open items, validation of a cell must come before its value change, because
 * both handlers share the remembered old payment amount; both states can also open the supplier or
 * customer details of the selected row's personal account.
 */
namespace VPayment
{
    using CashbookWrapper;
    using Nomledger;
    using NomledgerWrapper;
    using PersonalAccWrapper;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using VarCom10;
    using VCashbookStringLists;
    using VFrameworkComponents;
    using VFrameworkDialogs;
    using VInvoiceAllocation;
    using VNLAccountOpenItem;
    using VNomledgerDialogs;
    using VPersonalAccComponents;
    using VPersonalAccount;
    using VPersonalAccStringLists;
    using VWE.Framework.Base.Classes;
    using VWE.Framework.Base.Controls;
    using VWE.Framework.Base.Data;

    public partial class GeneratePaymentOpenItemListState : DBListState<GeneratePaymentOpenItem, EmptyData>, OpenItemDetailParentInterface
    {
        public static string STATE_ID = "GeneratePaymentOpenItemListState";
        /// <summary>
        /// Payment amount of the row being edited. Grid_CellValidating saves it and
        /// Grid_CellValueChanged reads it to compute the difference reported to the parent. It
        /// holds only the latest edit, so a cell's validation must run before its value change.
        /// </summary>
        private decimal mOldAmountOfPayment = 0.0M;
        /// <summary>
        /// Set by SetIsPostSinglePayments each time a new list of open items is given.
        /// </summary>
        private bool mIsPostSinglePayments = false;
        private TVGeneratePaymentOpenItemListFrame mFrame = null;
        private GeneratePaymentController mController = null;

        private SortableBindingList<GeneratePaymentOpenItem> mOpenItems = null;
        /// <summary>
        /// Detail state of the payments page. It receives save enabling and payment differences,
        /// and supplies the current payment ident number and its business object.
        /// </summary>
        private GeneratePaymentDetailState mParent = null;
        private DataSource<GeneratePayment, EmptyData> mDataSource = null;
        /// <summary>
        /// Last personal account fetched for the selected row; kept so ReleaseResources can dispose
        /// it.
        /// </summary>
        private PersonalAccount mPersonalAccount = null;
        /// <summary>
        /// Last open item fetched for the selected row; kept so ReleaseResources can dispose it.
        /// </summary>
        private OpenItem mOpenItem = null;
        private OpenItemTypeStringList mOpenItemTypeStringList = null;

        public override TVTranslator GetTranslator()
        {
            return mFrame.Translator;
        }

        public override void Initialize()
        {
        }

        public override void FillData()
        {
            String[] properties = null;
            // The column index used by the grid handlers is the position in this array. 0 is Stop;
            // 12–14 and 20 are dates; 15 is due days; 17–19, 22, 23 and 29 are amounts; 21 is
            // discount percent; 28 is the split-payment flag. The empty entry leaves column 24
            // unbound, and Grid_CellValueNeeded fills it.
            properties = new String[] {"Stop",
				"PersonalAccountCode",
				"PersonalAccountShortAddress",
				"PersonalAccountName",
				"PersonalAccountAddress",
				"PersonalAccountPostcode",
				"PersonalAccountTown",
				"PersonalAccountControlAccountCode",
				"PersonalAccountControlAccountShortName",
				"ReferenceNumber",
				"SequenceNumber",
				"ProcessID",
				"DocumentDate",
				"ValueDate",
				"DueDate",
				"DueDays",
				"CurrencyCode",
				"OriginalAmount",
				"OpenAmount",
				"SettlementAmount",
				"DiscountDate",
				"DiscountPercent",
				"DiscountAmount",
				"AmountOfPayment",
				"",
				"Note",
				"CostUnitCode",
				"HasError",
				"IsSplitPayment",
				"SplitPaymentVAT",
                "TaxNumber"};

            mGrid.SetDataSource<GeneratePaymentOpenItem>(ref mBos, properties);
        }

        public override void RetrieveData()
        {
        }

        public override string GetId() { return STATE_ID; }

        public override SortableBindingList<GeneratePaymentOpenItem> GetBos()
        {
            return mOpenItems;
        }

        public override void EnableSave()
        {
            base.EnableSave();
            // Forwarded to the parent as well, so an edit in this list makes the whole page
            // savable.
            mParent.EnableSave();
        }

        /// <summary>The open items are saved with the payments of the page (its Save), not each on its own.</summary>
        public override void SaveImpl()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool SelectedBoAfterLoad()
        {
            bool blnReturn = false;
            return blnReturn;
        }

        public void Grid_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color rowColor;

            // Header cells (row index -1) and a cell currently in edit mode are left as they are.
            if (e.RowIndex < 0 || mGrid[e.ColumnIndex, e.RowIndex].IsInEditMode)
            {
                return;
            }

            if (e.ColumnIndex == 12 || e.ColumnIndex == 13 || e.ColumnIndex == 14 || e.ColumnIndex == 20)
            {  /*  Nicht anzeigen wenn Datum 0 */
                if (e.Value != null)
                {
                    // A date equal to the empty, maximum or minimum date constant is shown as a
                    // blank cell instead of as a date.
                    DateTime dateTimeOfCell = Convert.ToDateTime(e.Value);
                    if (dateTimeOfCell == Defines.EMPTYDATE || dateTimeOfCell == Defines.MAXDATE || dateTimeOfCell == Defines.MINDATE)
                    {
                        e.Value = "";
                    }
                }
            }
            else if (e.ColumnIndex == 15) // due days
            {
                e.CellStyle.Format = "N0";
            }
            else if (e.ColumnIndex == 17 || e.ColumnIndex == 18 || e.ColumnIndex == 19 || e.ColumnIndex == 22 || e.ColumnIndex == 23 || e.ColumnIndex == 29)
            {
                int num;
                // Amounts use the row currency's decimal places, and a negative count is used by
                // its magnitude. So -2 gives "N2", 3 gives "N3" and 0 gives "N0".
                num = mBos[e.RowIndex].CurrencyDecimalPlaces;
                if (num <= 0)
                {
                    num = -num;
                }
                e.CellStyle.Format = "N" + num.ToString();
            }
            else if (e.ColumnIndex == 21)
            {
                // Discount percent always shows two decimals, so 2.5 is shown as 2.50.
                e.CellStyle.Format = "N2";
            }

            // Highlights the rows of the payment currently selected on the parent. Every column
            // gets the Info system color except Stop, settlement amount, discount percent,
            // discount amount, split-payment flag and split-payment VAT. This happens when the
            // row's IdentNumber equals the parent's current payment ident number.
            if (e.ColumnIndex != 19 && e.ColumnIndex != 21 && e.ColumnIndex != 22 && e.ColumnIndex != 0 && e.ColumnIndex != 28 && e.ColumnIndex != 29)
            {
                if (mParent.GetCurrentPaymentIdentNumber() == mBos[e.RowIndex].IdentNumber)
                {
                    rowColor = SystemColors.Info;
                    e.CellStyle.BackColor = rowColor;
                }
            }
        }

        public void Grid_CellCheckboxClick(Object sender, VWE.Framework.Base.Controls.CellCheckboxClickEventArgs e)
        {
            // Column 0 is the stop checkbox and column 28 the split-payment checkbox; save is
            // enabled before the row is changed to the clicked new state.
            if (e.ColumnIndex == 0)
            {
                EnableSave();
                SetStop(e.RowIndex, e.NewState, false);
            }
            else if (e.ColumnIndex == 28)
            {
                EnableSave();
                SetSplitPayment(e.RowIndex, e.NewState, false);
            }
        }

        public void Grid_CellValidating(Object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal oldAmountOfPayment;
            // Header cells and row indices beyond the bound list are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= mBos.Count)
            {
                return;
            }

            // Remembers the payment amount before an edit to discount percent, discount amount or
            // settlement amount; Grid_CellValueChanged subtracts it to get the change passed to
            // the parent. Without this the difference would be taken from a stale value of an
            // earlier row. A stopped item counts nothing in its payment, and the edit clears its stop.
            if (e.ColumnIndex == 21 || e.ColumnIndex == 22 || e.ColumnIndex == 19 || e.ColumnIndex == 23 || e.ColumnIndex == 29)
            {
                // Intialise the old amount of payment before the cell value is changed
                oldAmountOfPayment = mBos[e.RowIndex].AmountOfPayment;
                mOldAmountOfPayment = mBos[e.RowIndex].Stop ? 0.0M : oldAmountOfPayment;
            }
        }

        public void Grid_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            Boolean changedOK = false;
            decimal settlementAmount;
            decimal discountAmount;
            decimal amountOfPayment;
            decimal oldNewDifferenceAmount;
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= mBos.Count)
            {
                return;
            }

            // Discount percent edited: the payment is recomputed as the settlement amount less the
            // discount amount the item holds after the edit. For example 100 - 2 = 98, set
            // together with the parent's business object.
            if (e.ColumnIndex == 21)
            {
                changedOK = true;
                settlementAmount = mBos[e.RowIndex].SettlementAmount;
                discountAmount = mBos[e.RowIndex].DiscountAmount;
                amountOfPayment = settlementAmount - discountAmount;
                mBos[e.RowIndex].SetAmountOfPayment(amountOfPayment, mParent.GetBo(), true);
            }
            else if (e.ColumnIndex == 22)
            {
                // Discount amount changed: the payment is the settlement less the typed discount.
                changedOK = true;
                settlementAmount = mBos[e.RowIndex].SettlementAmount - mBos[e.RowIndex].DiscountAmount;
                mBos[e.RowIndex].SetAmountOfPayment(settlementAmount, mParent.GetBo(), true);
            }
            else if (e.ColumnIndex == 23)
            {
                // Amount of payment typed: it is taken as it is (rounded to the currency).
                changedOK = true;
                mBos[e.RowIndex].SetAmountOfPayment(mBos[e.RowIndex].AmountOfPayment, mParent.GetBo(), true);
            }
            else if (e.ColumnIndex == 19)
            {
                // Settlement amount edited: the same rule applies with the new settlement. A
                // settlement raised from 100 to 120 with a discount of 2 gives a payment of 118.
                changedOK = true;
                discountAmount = mBos[e.RowIndex].DiscountAmount;
                settlementAmount = mBos[e.RowIndex].SettlementAmount - discountAmount;
                mBos[e.RowIndex].SetAmountOfPayment(settlementAmount, mParent.GetBo(), true);
            }
            else if (e.ColumnIndex == 29)
            {
                // Split-payment VAT edited: the payment amount is not recomputed, but the row is
                // still marked changed, unstopped and reported.
                changedOK = true;
            }

            // Any handled edit marks the row changed, clears its stop and passes the parent the
            // new payment less the value remembered in Grid_CellValidating. Example: old payment
            // 98, with the discount amount raised to 3 on a settlement of 100, gives 97 and a
            // difference of -1. Had the item been stopped, the difference would be 97.
            if (changedOK)
            {
                // Value has changed
                mBos[e.RowIndex].BOChanged = true;
                mBos[e.RowIndex].Stop = false;
                oldNewDifferenceAmount = mBos[e.RowIndex].AmountOfPayment - mOldAmountOfPayment;
                mParent.OpenItemChanged(mBos[e.RowIndex].IdentNumber, oldNewDifferenceAmount);
                // Redraws the row so recomputed amounts and the highlighting show at once.
                mGrid.InvalidateRow(e.RowIndex);
            }
        }

        public void Grid_CellValueNeeded(Object sender, DataGridViewCellValueEventArgs e)
        {
            GeneratePaymentOpenItem openItem = null;
            if (e.RowIndex < 0 || e.RowIndex == mGrid.NewRowIndex)
            {
                return;
            }
            if (e.RowIndex < mBos.Count)
            {
                openItem = mBos[e.RowIndex];
                // Column 24 is the unbound column left empty in FillData; it shows the item's open
                // item type as text from the string list.
                if (e.ColumnIndex == 24)
                {
                    e.Value = mOpenItemTypeStringList.GetString(openItem.OpenItemType);
                }
            }
        }

        public void SetGeneratePaymentOpenItems(VWE.Framework.Base.Data.SortableBindingList<GeneratePaymentOpenItem> openItems)
        {
            // The split-payment columns 28 to 30 and the three split-payment actions are shown
            // only when the payment type uses split payments for the current company.
            bool bShowSplitPayment = mController.GetPaymentBaseFromType().UsesSplitPayments(this.mDocumentController.GetCurrentCompany());
            mGrid.Columns[28].Visible = bShowSplitPayment;
            mGrid.Columns[29].Visible = bShowSplitPayment;
            mGrid.Columns[30].Visible = bShowSplitPayment;
            mFrame.SetSplitPaymentToPAAction.Visible = bShowSplitPayment;
            mFrame.SetNoSplitPaymentToPAAction.Visible = bShowSplitPayment;
            mFrame.SetReverseSplitPaymentToPAAction.Visible = bShowSplitPayment;
            // Stored before SetIsPostSinglePayments and Load run; GetBos returns this field.
            mOpenItems = openItems;
            SetIsPostSinglePayments();
            Load();
        }

        public int GetCurrentSupplier()
        {
            int result = 0;
            // Returns the IdentNumber of the selected row, or 0 when there is no current cell or
            // the list is null or empty.
            if (mGrid.CurrentCell != null && mBos != null && mBos.Count > 0)
            {
                result = GetSelected().IdentNumber;
            }
            return result;
        }

        public int GetCurrentColumn()
        {
            // Returns 0 when nothing is selected, which is also the index of the Stop column.
            int result = 0;
            if (mGrid.CurrentCell != null && mBos != null && mBos.Count > 0)
            {
                result = mGrid.CurrentCell.ColumnIndex;
            }
            return result;
        }

        public virtual PersonalAccount GetPersonalAccount()
        {
            // Each call reads the selected row's personal account anew and keeps it in the field
            // that ReleaseResources disposes.
            mPersonalAccount = new PersonalAccount(PersonalAccount.GetPersonalAccount(
                    GetSelected().OidPersonalAccount));
            return mPersonalAccount;
        }

        public virtual OpenItem GetOpenItem()
        {
            // Each call reads the selected row's open item anew and keeps it in the field that
            // ReleaseResources disposes.
            mOpenItem = new OpenItem(OpenItem.GetOpenItem(this.GetSelected().OidOpenItem));
            return mOpenItem;
        }

        public virtual void SetOpenItem(OpenItem openItem)
        {
        }

        public void ShowPersonalAccounts()
        {
            String oid = null;

            if (mGrid.CurrentCell != null && mBos != null && mBos.Count > 0)
            {
                oid = GetSelected().OidPersonalAccount;

                // The payment type picks the details view: the supplier one when it uses
                // suppliers, else the customer one. The company and object id are set before Open,
                // and the message is sent after it.
                if (this.mController.GetPaymentBaseFromType().UsesSuppliers())
                {
                    this.mFrame.SupplierObjectDetails.OIDCompany = this.mDocumentController.GetCurrentCompany().ObjectID;
                    this.mFrame.SupplierObjectDetails.ObjectID = oid.ToString();
                    this.mFrame.SupplierObjectDetails.Open();
                    this.mFrame.SupplierObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, oid.ToString()); // select corresponding tab
                }
                else
                {
                    this.mFrame.CustomerObjectDetails.OIDCompany = this.mDocumentController.GetCurrentCompany().ObjectID;
                    this.mFrame.CustomerObjectDetails.ObjectID = oid.ToString();
                    this.mFrame.CustomerObjectDetails.Open();
                    this.mFrame.CustomerObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, oid.ToString()); // select corresponding tab
                }
            }
        }

        void SetIsPostSinglePayments()
        {
            // True only when the payment type posts single payments and the parent reports its
            // used open item status as false.
            this.mIsPostSinglePayments = this.mController.GetPaymentBaseFromType().PostSinglePayments()
            && !this.mParent.GetUsedOpenItemStatus();
        }

        [HandleProcessCorruptedStateExceptions()]
        ///<summary>
        /// dispose this object
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, held objects are released first and the base dispose runs in
            // finally, so it still runs if the release throws. With false, only the base runs.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        void ReleaseResources()
        {
            IDisposable disposable;

            { disposable = mPersonalAccount; if (disposable != null) disposable.Dispose(); };

            { disposable = mOpenItem; if (disposable != null) disposable.Dispose(); };

            // Drops the reference to the grid's list after the fetched objects are disposed.
            mBos = null;
        }
    }

    public class GeneratePaymentErrorListState : DBListState<GeneratePaymentErrorlist, EmptyData>
    {
        public static string STATE_ID = "GeneratePaymentErrorListState";
        private TVGeneratePaymentErrorListFrame mFrame = null;
        private GeneratePaymentController mController = null;
        private GeneratePaymentSession mGeneratePaymentSession = null;
        private SortableBindingList<GeneratePaymentErrorlist> mGeneratePaymentErrorlists = null;
        private GeneratePaymentErrormessageStringList mGeneratePaymentErrormessageStrings = null;
        private bool mIsPaymentsErrorList = false;

        /// <summary>The error list of a proposal (isPaymentsErrorList: the one on the payments page, else the session page's).</summary>
        public GeneratePaymentErrorListState(TVGeneratePaymentErrorListFrame frame, GeneratePaymentController controller, bool isPaymentsErrorList)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            mIsPaymentsErrorList = isPaymentsErrorList;
            mGeneratePaymentErrormessageStrings = new GeneratePaymentErrormessageStringList();
            // Registered with the frame's translator under this name; Grid_CellValueNeeded reads
            // column 13's text from it.
            mFrame.Translator.Register(mGeneratePaymentErrormessageStrings, "GeneratePaymentErrormessageStrings");
        }
        public override TVTranslator GetTranslator()
        {
            return mFrame.Translator;
        }

        public override void Initialize()
        {
        }

        public override void FillData()
        {
            String[] properties = null;
            // Column 13 stays unbound; Grid_CellValueNeeded fills it with the translated error message.
            properties = new String[]{
			"PersonalAccountCode",
			"PersonalAccountAssociationName",
			"PersonalAccountAssociationCode",
			"PersonalAccountShortAddress",
			"PersonalAccountName",
			"PersonalAccountPostcode",
			"PersonalAccountTown",
			"PersonalAccountCountryCode",
			"PersonalAccountControlAccountCode",
			"PersonalAccountControlAccountShortName",
			"CurrencyCode",
			"ReferenceNumber",
			"SequenceNumber"
            };

            this.mGrid.SetDataSource<GeneratePaymentErrorlist>(ref mBos, properties);
        }

        public override void RetrieveData()
        {
        }

        public override string GetId() { return STATE_ID; }

        public override SortableBindingList<GeneratePaymentErrorlist> GetBos()
        {
            return mGeneratePaymentErrorlists;
        }

        public void SetGeneratePaymentErrorlists(VWE.Framework.Base.Data.SortableBindingList<GeneratePaymentErrorlist> errorlists)
        {
            mGeneratePaymentErrorlists = errorlists;
            Load();
        }

        public VWE.Framework.Base.Data.SortableBindingList<GeneratePaymentErrorlist> GetGeneratePaymentErrorlists()
        {
            // Returns mBos, the list bound to the grid. GetBos returns the list handed to
            // SetGeneratePaymentErrorlists instead.
            return this.mBos;
        }

        public void Grid_CellIsEditable(Object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels every edit, so no cell of the error list can be edited.
            e.Cancel = true;
        }

        public void Grid_CellValueNeeded(Object sender, DataGridViewCellValueEventArgs e)
        {
            GeneratePaymentErrorlist error = null;
            if (e.RowIndex < 0 || e.RowIndex == mGrid.NewRowIndex)
            {
                return;
            }

            if (e.RowIndex < mBos.Count)
            {
                if (e.ColumnIndex == 13)
                {
                    error = mBos[e.RowIndex];
                    // The row's Message value is looked up in the error message string list to get
                    // the text shown.
                    e.Value = mGeneratePaymentErrormessageStrings.GetString(error.Message);
                }
            }
        }

        public void SetIsAssociation([MarshalAs(UnmanagedType.U1)] bool isAssociation)
        {
            // Columns 1 and 2 are the association name and code. They are hidden when
            // isAssociation is true and shown otherwise.
            if (isAssociation)
            {
                mGrid.Columns[1].Visible = false;
                mGrid.Columns[2].Visible = false;
            }
            else
            {
                mGrid.Columns[1].Visible = true;
                mGrid.Columns[2].Visible = true;
            }
        }

        public void ShowPersonalAccounts()
        {
            String oid = null;

            if (mGrid.CurrentCell != null && mBos != null && mBos.Count > 0)
            {
                oid = GetSelected().OidPersonalAccount;

                // As in the open item list, the payment type picks the supplier or customer
                // details view for the selected row.
                if (this.mController.GetPaymentBaseFromType().UsesSuppliers())
                {
                    this.mFrame.SupplierObjectDetails.OIDCompany = this.mDocumentController.GetCurrentCompany().ObjectID;
                    this.mFrame.SupplierObjectDetails.ObjectID = oid.ToString();
                    this.mFrame.SupplierObjectDetails.Open();
                    this.mFrame.SupplierObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, oid.ToString()); // select corresponding tab
                }
                else
                {
                    this.mFrame.CustomerObjectDetails.OIDCompany = this.mDocumentController.GetCurrentCompany().ObjectID;
                    this.mFrame.CustomerObjectDetails.ObjectID = oid.ToString();
                    this.mFrame.CustomerObjectDetails.Open();
                    this.mFrame.CustomerObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, oid.ToString()); // select corresponding tab
                }
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ///<summary>
        /// dispose this object
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the base dispose runs in finally, so it still runs if
            // ReleaseResources throws.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        void ReleaseResources()
        {
            // The frame's state is cleared before the string list registered with its translator
            // is disposed, and the grid list reference is dropped last.
            mFrame.SetState(null);

            IDisposable v; { v = this.mGeneratePaymentErrormessageStrings; if (v != null) v.Dispose(); };

            this.mBos = null;
        }
    }
}
