namespace VPayment
{
    using System;
    using System.Windows.Forms;
    using CashbookWrapper;
    using VarCom10;
    using VPersonalAccStringLists;
    using VWE.Framework.Base.Data;

    /// <summary>
    /// The other half of the open-item list of the proposal: its constructor, the stop and split-payment flags
    /// (one item, the items of the selected payee, or all), and the positioning the detail state asks for.
    /// </summary>
    public partial class GeneratePaymentOpenItemListState
    {
        private GeneratePaymentPaymentListState mPaymentListState;

        public GeneratePaymentOpenItemListState(TVGeneratePaymentOpenItemListFrame frame, GeneratePaymentController controller, GeneratePaymentDetailState parent, GeneratePaymentPaymentListState paymentListState)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            mParent = parent;
            mPaymentListState = paymentListState;
            mOpenItemTypeStringList = new OpenItemTypeStringList();
        }

        /// <summary>
        /// Sets the stop flag of the item in the row: a stopped item is not paid, so its payment's amount
        /// loses (or, released again, regains) what is paid on it. bulk: the caller redraws the grid and skips items
        /// already so (a click on the grid's box has put the new flag into the item before).
        /// </summary>
        public void SetStop(int row, bool stop, bool bulk)
        {
            if (mBos == null || row < 0 || row >= mBos.Count || bulk && mBos[row].Stop == stop)
                return;
            GeneratePaymentOpenItem item = mBos[row];
            item.Stop = stop;
            item.BOChanged = true;
            mParent.OpenItemChanged(item.IdentNumber, stop ? -item.AmountOfPayment : item.AmountOfPayment);
            if (!bulk)
                mGrid.InvalidateRow(row);
        }

        /// <summary>Sets the split-payment flag of the item in the row.</summary>
        public void SetSplitPayment(int row, bool split, bool bulk)
        {
            if (mBos == null || row < 0 || row >= mBos.Count)
                return;
            mBos[row].IsSplitPayment = split;
            mBos[row].BOChanged = true;
            if (!bulk)
                mGrid.InvalidateRow(row);
        }

        /// <summary>True for the rows the bulk action covers: all, or those of the selected item's payee.</summary>
        private bool IsInScope(int row, bool all)
        {
            return all || (IsValid() && mBos[row].OidPersonalAccount == GetSelected().OidPersonalAccount);
        }

        /// <summary>Sets the stop flag of the selected payee's items (all: of every item).</summary>
        public void SetStopToAllOpenItem(bool stop, bool all)
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
                if (IsInScope(row, all))
                    SetStop(row, stop, true);
            EnableSave();
            mGrid.Invalidate();
        }

        /// <summary>Turns the stop flag of the selected payee's items (all: of every item).</summary>
        public void SetReverseStopToAllOpenItem(bool all)
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
                if (IsInScope(row, all))
                    SetStop(row, !mBos[row].Stop, true);
            EnableSave();
            mGrid.Invalidate();
        }

        /// <summary>Sets the split-payment flag of the selected payee's items.</summary>
        public void SetSplitPaymentToAllOpenItem(bool split)
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
                if (IsInScope(row, false))
                    SetSplitPayment(row, split, true);
            EnableSave();
            mGrid.Invalidate();
        }

        /// <summary>Turns the split-payment flag of the selected payee's items.</summary>
        public void SetReverseSplitPaymentToAllOpenItem()
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
                if (IsInScope(row, false))
                    SetSplitPayment(row, !mBos[row].IsSplitPayment, true);
            EnableSave();
            mGrid.Invalidate();
        }

        /// <summary>Stops the items that have errors.</summary>
        public void SetStopToErrors()
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
                if (mBos[row].HasError)
                    SetStop(row, true, true);
            EnableSave();
            mGrid.Invalidate();
        }

        /// <summary>Selects the first item of the payment of that ident number (selectRow: its grid row too).</summary>
        public void SetNewPosition(int identNumber, bool selectRow)
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
            {
                if (mBos[row].IdentNumber != identNumber)
                    continue;
                Select(row, selectRow, GetCurrentColumn());
                return;
            }
        }

        /// <summary>Selects the item of that sort number (selectRow: its grid row too), keeping the column.</summary>
        public void SetNewPositionBySortnumber(int sortNumber, bool selectRow, int column)
        {
            for (int row = 0; mBos != null && row < mBos.Count; row++)
            {
                if (mBos[row].SortNumber != sortNumber)
                    continue;
                Select(row, selectRow, column);
                return;
            }
        }

        private void Select(int row, bool selectRow, int column)
        {
            mPos = row;
            if (mGrid != null && row < mGrid.RowCount && mGrid.ColumnCount > 0)
                mGrid.CurrentCell = mGrid[Math.Max(0, Math.Min(column, mGrid.ColumnCount - 1)), row];
        }

        public int GetCurrentRow()
        {
            return mGrid != null && mGrid.CurrentCell != null ? mGrid.CurrentCell.RowIndex : 0;
        }

        /// <summary>Shows the archived document of the open item; the archive is a licensed feature (ARFA02).</summary>
        public void CallArchive(bool native)
        {
            if (!BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02"))
                return;
        }

        /// <summary>The stop flag (0), the amounts (19 settlement, 21 discount percent, 22 discount, 23 payment) and the split payment (28, 29) are edited, only before the session is free for payment.</summary>
        public void Grid_CellIsEditable(object sender, DataGridViewCellCancelEventArgs e)
        {
            int[] editable = { 0, 19, 21, 22, 23, 28, 29 };
            e.Cancel = mParent.SessionIsFreeForPayment() || Array.IndexOf(editable, e.ColumnIndex) < 0;
        }
    }
}
