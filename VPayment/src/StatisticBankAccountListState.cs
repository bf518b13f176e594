/*
 * Shows one read-only grid row per bank account of a payment session, with the account's details,
 * its balance and the total of the generated payments for it. FillData writes the account columns
 * 0 to 6 and then calls FillBalanceGrid. FillBalanceGrid sums the parent detail state's payments
 * for the account and derives columns 7 to 11 from that sum. The constructor keeps the controller
 * and parent state and shows or hides columns 10 and 11 according to the payment basis the
 * controller reports.
 */
namespace VPayment {
    using BaseWrapper;
    using CashbookWrapper;
    using FrameworkWrapper;
    using PersonalAccWrapper;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VarCom10;
    using VPersonalAccComponents;
    using VWE.Framework.Base.Data;

    public class StatisticBankAccountListState : VListStateInDetailState<PaymentSessionBankAccount, GeneratePaymentSession, TVStatisticBankAccountListFrame> {
        public static string STATE_ID = "StatisticBankAccountListState";
        /// <summary>
        /// Supplies the payment basis that decides which columns are visible and how columns 7, 9,
        /// 10 and 11 are computed.
        /// </summary>
        private GeneratePaymentController mController;
        /// <summary>
        /// Parent detail state whose payment list FillBalanceGrid totals per bank account.
        /// </summary>
        private GeneratePaymentDetailState mGeneratePaymentDetailState;

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GridIsCellEditable(int column, int row) {
            // Every cell is read-only, whatever its column or row.
            return false;
        }

        public StatisticBankAccountListState(TVStatisticBankAccountListFrame frame, GeneratePaymentController controller, GeneratePaymentDetailState parent) : 
            base(frame, controller, parent)
        {
            // Becomes true only when the constructor body finishes, so the finally block disposes
            // the base only when an exception escaped.
            bool dispose = false;
            try
            {
                this.mController = controller;
                this.mGeneratePaymentDetailState = parent;
                if (this.mController.GetPaymentBaseFromType().UsesMaximumTotal())
                {
                    this.mGrid.UnHideColumn(10);
                }
                else
                {
                    this.mGrid.HideColumn(10);
                }
                // FillBalanceGrid fills both columns 10 and 11 when either option is on, so a
                // hidden column may still receive a value.
                if (this.mController.GetPaymentBaseFromType().UsesStatisticDeviation())
                {
                    this.mGrid.UnHideColumn(11);
                    dispose = true;
                }
                else
                {
                    this.mGrid.HideColumn(11);
                    dispose = true;
                }
            }
            finally
            {
                if (!dispose)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // True means explicit disposal: managed resources are released first, and the finally
            // block still disposes the base if that release throws.
            if (A_0)
            {
                try
                {
                    this.ReleaseManagedResources();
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

        public void FillBalanceGrid()
        {
            PaymentSessionBankAccount sessionBankAccount = base.GetSelected();
            BankAccountShort bankAccount = sessionBankAccount.GetBankAccount();
            string bankAccountCode = bankAccount.Code;
            VFixed paymentTotal = new VFixed(0);
            try
            {
                SortableBindingList<GeneratePayment> payments = this.mGeneratePaymentDetailState.GetPayments();
                // Adds the Amount of every payment whose BankAccountCode matches this account's
                // code, using a case-sensitive ordinal comparison; for example, payments of 100
                // and 50 on this code and 30 on another code give 150.
                for (int num = 0; num < payments.Count; num++)
                {
                    GeneratePayment payment = payments[num];
                    if (bankAccountCode.Equals(payment.BankAccountCode))
                    {
                        decimal amount = payment.Amount;
                        VFixed previousTotal = new VFixed(paymentTotal);
                        paymentTotal.op_Assign(previousTotal + amount);
                    }
                }
                VFixed balance = new VFixed();
                try
                {
                    // With balance-considering on and a non-posted payment run present, the
                    // balance is the current balance minus that run, for example 1000 - 200 = 800;
                    // otherwise it is the current balance unchanged.
                    if (this.mController.GetPaymentBaseFromType().UsesBalanceConsidering() && sessionBankAccount.HasNonPostedPaymentRun())
                    {
                        VFixed nonPostedPaymentRun = new VFixed(sessionBankAccount.GetNonPostedPaymentRun());
                        VFixed currentBankBalance = new VFixed(sessionBankAccount.GetCurrentBankBalance());
                        balance.op_Assign(currentBankBalance - nonPostedPaymentRun);
                    }
                    else
                    {
                        balance.op_Assign(sessionBankAccount.GetCurrentBankBalance());
                    }
                    // Column 7 gets the derived balance and column 8 gets the payment total.
                    base.mGrid.SetCellValue(7, base.mPos, new VFixed(balance));
                    base.mGrid.SetCellValue(8, base.mPos, new VFixed(paymentTotal));
                    // Basis types 0 and 5 add the payment total to the balance and all other types
                    // subtract it: with a balance of 800 and a total of 150, column 9 shows 950 or
                    // 650.
                    if ((this.mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == 0) || (this.mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == 5))
                    {
                        VFixed totalCopy = new VFixed(paymentTotal);
                        VFixed balanceCopy = new VFixed(balance);
                        base.mGrid.SetCellValue(9, base.mPos, new VFixed(balanceCopy + totalCopy));
                    }
                    else
                    {
                        VFixed totalCopy = new VFixed(paymentTotal);
                        VFixed balanceCopy = new VFixed(balance);
                        base.mGrid.SetCellValue(9, base.mPos, new VFixed(balanceCopy - totalCopy));
                    }
                    // Columns 10 and 11 are filled when the basis uses the maximum total or the
                    // statistic deviation; otherwise they keep whatever they held.
                    if (this.mController.GetPaymentBaseFromType().UsesMaximumTotal()
                        || this.mController.GetPaymentBaseFromType().UsesStatisticDeviation())
                    {
                        // Column 11 is the payment total minus the maximum, for example 150 - 120
                        // = 30, so a positive value means the payments exceed the maximum.
                        if (sessionBankAccount.HasMaxTotalOfPayments())
                        {
                            base.mGrid.SetCellValue(10, base.mPos, new VFixed(sessionBankAccount.GetMaxTotalOfPayments()));
                            VFixed maxTotal = new VFixed(sessionBankAccount.GetMaxTotalOfPayments());
                            VFixed totalCopy = new VFixed(paymentTotal);
                            base.mGrid.SetCellValue(11, base.mPos, new VFixed(totalCopy - maxTotal));
                        }
                        else
                        {
                            // With no maximum total set, both columns show zero rather than
                            // keeping a stale value.
                            base.mGrid.SetCellValue(10, base.mPos, new VFixed(0));
                            base.mGrid.SetCellValue(11, base.mPos, new VFixed(0));
                        }
                    }
                }
                finally
                {
                    // The inner finally frees balance and the outer one frees paymentTotal, so
                    // each is disposed even when a grid write throws.
                    balance.Dispose();
                }
            }
            finally
            {
                paymentTotal.Dispose();
            }
        }

        public override void FillData()
        {
            PaymentSessionBankAccount selected;
            // The guard over the document controller lives while the row is filled; flag2 ensures
            // it is disposed in the finally block on failure, or after the try on success, once on
            // each path.
            Guard guard = null;
            selected = null;
            // Nothing is written unless the base state reports itself valid.
            if (base.IsValid())
            {
                Guard guard2 = new Guard(base.mDocumentController);
                bool flag2 = false;
                try
                {
                    guard = guard2;
                    selected = base.GetSelected();
                    base.mGrid.SetCellValue(0, base.mPos, selected.GetBankAccount().Code);
                    base.mGrid.SetCellValue(1, base.mPos, selected.GetBankAccount().ShortName);
                    // Column 2 is left as it was when the account has no bank country.
                    if (selected.GetBankAccount().HasBankCountry)
                    {
                        base.mGrid.SetCellValue(2, base.mPos, selected.GetBankAccount().BankCountry.CodeAndLocalizedDescription);
                    }
                    base.mGrid.SetCellValue(4, base.mPos, selected.GetBankAccount().AccountNumber);
                    base.mGrid.SetCellValue(3, base.mPos, selected.GetBankAccount().BankAccountSortCode);
                    base.mGrid.SetCellValue(5, base.mPos, selected.GetBankAccount().Currency.Code);
                    // Column 6 always shows the raw current balance, while column 7 may subtract a
                    // non-posted payment run.
                    base.mGrid.SetCellValue(6, base.mPos, new VFixed(selected.GetCurrentBankBalance()));
                    // Must run after GetSelected and mPos refer to this row, because
                    // FillBalanceGrid writes to the same position.
                    this.FillBalanceGrid();
                    flag2 = true;
                }
                finally
                {
                    if (!flag2)
                    {
                        guard.Dispose();
                    }
                }
                guard.Dispose();
            }
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        public override List<PaymentSessionBankAccount> GetBos()
        {
            // The rows come from the bank accounts of the session held in mBo.
            List<PaymentSessionBankAccount> paymentSessionBankAccounts = this.mBo.GetPaymentSessionBankAccounts();
            return paymentSessionBankAccounts;
        }

        public void GridEditingDone()
        {
            base.mGrid.Refresh();
        }

        /// <summary>
        /// Nothing is read back from the grid, which matches its cells being read-only.
        /// </summary>
        public override void RetrieveData()
        {
        }

        /// <summary>
        /// Empty, so Dispose(true) only passes on to the base disposal.
        /// </summary>
        private void ReleaseManagedResources()
        {
        }
    }
}
