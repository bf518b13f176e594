/*
 * Searches nominal ledger transactions and shows them in a grid. GetFilter turns the frame's
 * search fields into a TransactionFilter, GetCallback runs the company-scoped query with it, and
 * FillData writes one grid row for the selected transaction, with GridGetFormat deciding how each
 * column is shown. Initialize either runs the normal base search or, when SetOidTransaction has
 * stored a non-empty oid, loads that one transaction, fills its row and moves on to the next page.
 * CheckCompany reloads the financial-year list whenever the base company check passes. Dispose
 * releases the string lists and the oid this state holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;
using System.Windows.Forms;
using NomledgerComponents;
using VNLAccountOpenItem;
using NomledgerStringLists;
using BasicCostingWrapper;
using CostingStringLists;

namespace NLTransaction
{
  public partial class NominalLedgerTransactionSearchListState : BaseTransactionSearchListState<NominalLedgerTransaction, TransactionWithBatchTotals, NominalLedgerTransactionCallback, TVNLTransactionSearchListFrame>
  {
    /// <summary>
    /// Identifier returned by GetId for this state.
    /// </summary>
    public static readonly string STATE_ID = "NominalLedgerTransactionSearchListState";

    public override string GetId()
    {

      return STATE_ID;
    }

    /// <summary>
    /// GetFilter hands back a new filter, which this method owns; the using disposes it once
    /// GetTransactions has returned the callback for the current company.
    /// </summary>
    public override NominalLedgerTransactionCallback GetCallback()
    {
      TransactionFilter lLedgerFilter = null;
      GetFilter(ref lLedgerFilter);
      using (lLedgerFilter)
      {
        NominalLedgerTransactionCallback lResult = NominalLedgerTransaction.GetTransactions(mAccountingStateHelper
            .GetCompanyShort(), lLedgerFilter);
        return lResult;
      }
    }

    /// <summary>
    /// Fills the grid row at mPos from the selected transaction and does nothing when IsValid is
    /// false. Each wrapper object is created in its own nested using block, so all of them are
    /// disposed once the row is written.
    /// </summary>
    public override void FillData()
    {
      NominalTransactionBase lTransBase = null;
      NominalLedgerTransaction lTransaction = null;
      VString lSecundairAccountCode = null;
      FinancialYear lFinancialYear = null;
      if (IsValid())
      {
        using (VarCom10.Guard lGuard = new VarCom10.Guard(mDocumentController))
        {
          using (lTransaction = new NominalLedgerTransaction(GetSelected()))
          {
            using (lTransBase = new NominalTransactionBase(lTransaction.GetNominalTransactionBase()))
            {
              mGrid.SetCellValue(COL_ACCOUNTCODE, mPos, lTransaction.GetFirstAccountCode().ToString());

              using (lSecundairAccountCode = new VString(lTransaction.GetContraAccountCode()))
              {
                using (VString lAccountDiverse = new VString("DIVERSE"))
                {
                  // The contra account code "DIVERSE" is shown as the first entry of mStringList
                  // rather than as the literal code.
                  if (lSecundairAccountCode.IsEqual(lAccountDiverse))
                  {
                    mGrid.SetCellValue(COL_ACCOUNTCODE_SECUNDARY, mPos, mStringList.Strings[0]);
                  }
                  else
                  {
                    mGrid.SetCellValue(COL_ACCOUNTCODE_SECUNDARY, mPos, lSecundairAccountCode.ToString());
                  }
                }
                mGrid.SetCellValue(COL_REFERENCENUMBER, mPos, lTransBase.GetReferenceNumber()
                    .ToString());

                mGrid.SetCellValue(COL_SEQUENCENUMBER, mPos, lTransBase.GetSequenceNumber()
                    .ToString());

                mGrid.SetCellValue(COL_DOCUMENTDATE, mPos, lTransBase.GetDocumentDate());
                mGrid.SetCellValue(COL_TRANSACTIONDATE, mPos, lTransBase.GetTransactionDate());
                string lOidFinancialYear = lTransaction.GetOidFinancialYear();
                // The financial year is looked up through the oid stored on the transaction, and
                // its code fills the year column.
                using (lFinancialYear = new FinancialYear(GetFinancialYearByOid(ref lOidFinancialYear)))
                {
                  mGrid.SetCellValue(COL_FINANCIALYEAR, mPos, lFinancialYear.GetCode()
                      .ToString());
                  // The helper's date and financial year are set from this row's transaction
                  // before the base currency is read for the total below.
                  mAccountingStateHelper.SetDate(lTransBase.GetTransactionDate());
                  mAccountingStateHelper.SetFinancialYear(lFinancialYear);

                  // A VException while reading or formatting the total is swallowed. The total
                  // cell keeps its previous value and the rest of the row is still filled.
                  try
                  {
                    decimal lTotal = lTransBase.GetTotal().ToDecimal();
                    string lTotalString = mAccountingStateHelper.GetBaseCurrency()
                        .Format(lTotal).ToString();
                    mGrid.SetCellValue(COL_TOTAL, mPos, lTotalString);
                  }
                  catch (VException)
                  {
                  }

                  // The currency column shows the foreign currency code when the transaction has a
                  // foreign rate, and the base currency code otherwise.
                  if (lTransBase.HasForeignCurrencyRate())
                  {
                    mGrid.SetCellValue(COL_CURRENCY, mPos, lTransBase.GetForeignCurrencyRate()
                        .GetCurrency().Code);
                  }
                  else
                  {
                    mGrid.SetCellValue(COL_CURRENCY, mPos, mAccountingStateHelper.GetBaseCurrency().Code);
                  }

                  // The status column is true for a finished transaction, the negation of
                  // IsUnfinished.
                  mGrid.SetCellValue(COL_STATUS, mPos, !lTransBase.IsUnfinished());
                  mGrid.SetCellValue(COL_JOURNALIZED, mPos, lTransBase.IsJournalized());
                  mGrid.SetCellValue(COL_CANCELLED, mPos, lTransBase.IsCancelled());
                  mGrid.SetCellValue(COL_JOURNALNUMBER, mPos, lTransBase.GetJournalNumber()
                      .ToString());
                  mGrid.SetCellValue(COL_USER, mPos, lTransaction.GetCreatorId());
                  mGrid.SetCellValue(COL_OIDBATCH, mPos, lTransaction.GetOidBatch());
                  mGrid.SetCellValue(COL_NOTE, mPos, lTransBase.GetNote().ToString());
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Enables each frame action from its matching permission check. Reverse follows IsCancellable
    /// because _Cancel is what performs the reversal.
    /// </summary>
    public override void UpdateActions()
    {
      mFrame.NewAction.Enabled = IsCreateable();
      mFrame.DeleteAction.Enabled = IsDeleteable();
      mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
      mFrame.ReverseAction.Enabled = (IsCancellable());
    }

    /// <summary>
    /// Every column starts as NONE. Financial year, currency, note and any column not listed keep
    /// it; dates and the three flag columns get their own formats.
    /// </summary>
    public override void GridGetFormat(int col, int row, ref VFormatType Format,
        ref int DecimalPlaces)
    {
      Format = VFormatType.NONE;
      switch (col)
      {
          case COL_DOCUMENTDATE:
          case COL_TRANSACTIONDATE:
              Format = VFormatType.DATE;
              break;
          case COL_FINANCIALYEAR:
              break;
          case COL_TOTAL:
              Format = VFormatType.NUMBER;
              if (IsValid(row))
              {
                // The base currency's decimal places are negated and then clamped at zero. For a
                // currency with 2 decimals this gives -2, which becomes 0; only a negative
                // currency value gives a positive result. For an invalid row, DecimalPlaces stays
                // as the caller passed it.
                DecimalPlaces = -mAccountingStateHelper.GetBaseCurrency().DecimalPlaces;
                if (DecimalPlaces < 0)
                {
                  DecimalPlaces = 0;
                }
              }
              break;
          case COL_CURRENCY:
              break;
          case COL_NOTE:
              break;
          case COL_STATUS:
          case COL_JOURNALIZED:
          case COL_CANCELLED:
              Format = VFormatType.BOOLEAN;
              break;
      }
    }

    /// <summary>
    /// Prints the complete selected transaction in the export format chosen in mPrintHelper. This
    /// method does not check for a selection itself; IsPrintable reports whether a valid one
    /// exists.
    /// </summary>
    public override VPrintCallback GetPrintCallback()
    {
      VPrintCallback lResult = GetSelected().GetNominalTransactionBase().Print(PrintDocumentTypeEnum.COMPLETETRANSACTION, mPrintHelper
          .GetReportExportFormat());
      return lResult;
    }

    public override bool IsPrintable()
    {
      bool lResult = IsValid();
      return lResult;
    }


    /// <summary>
    /// Fills the reference number field, which GetFilter reads on the next search.
    /// </summary>
    public void SetReferenceNumber(VString aReferenceNumber)
    {
      mFrame.ReferenceNumberEdit.Text = aReferenceNumber.ToString();
    }

    /// <summary>
    /// An empty mOidTransaction means the normal search. Otherwise the stored transaction is loaded
    /// only when there is no valid selection yet.
    /// </summary>
    public override void Initialize()
    {
        if (mOidTransaction.IsEmpty())
        {
            base.Initialize();
        }

        else
        {
            NominalLedgerTransaction lTransaction = null;
            VException exception = null;

            if (!IsValid())
            {
                // Called here for its side effect of rebuilding the financial-year combo for the
                // current company before the row is filled.
                CheckCompany();
                // The list is created on demand so that the loaded transaction can be added even
                // before any search has run.
                if (mBos == null)
                {
                    mBos = new List<NominalLedgerTransaction>();
                }

                try
                {
                    using (lTransaction = new NominalLedgerTransaction(NominalLedgerTransaction
                        .GetTransaction(mOidTransaction.ToString())))
                    {
                        // A copy is added because lTransaction is disposed at the end of the using
                        // block. mPos is set to the last index so the row selected, filled and navigated from
                        // is the one just added.
                        mBos.Add(new NominalLedgerTransaction(lTransaction));
                        mPos = mBos.Count - 1;

                        FillData();
                        // After the row is filled, the document moves on to its next page with the
                        // loaded transaction selected.
                        mDocumentController.NextPage();
                    }
                }
                catch (VException e)
                {
                    // A load failure is shown to the user. If it happens before the Add, mBos and
                    // mPos are left unchanged.
                    exception = e;
                    mDocumentController.ShowException(exception);
                }
            }
        }
    }

    /// <summary>
    /// Stores the oid that Initialize checks. Assign updates the existing object instead of
    /// replacing the field, so mOidTransaction stays the object that Dispose releases.
    /// </summary>
    public void SetOidTransaction(ObjectID aOidTransaction)
    {
      mOidTransaction.Assign(aOidTransaction);
    }

    /// <summary>
    /// Calls DisableView only when the next state exists and is a
    /// NominalLedgerTransactionDetailState; for any other state it does nothing.
    /// </summary>
    public void DisableDetailState()
    {
      NominalLedgerTransactionDetailState lDetailState = null;
      VState lState = null;
      lDetailState = null;
      lState = GetState(StateNavigation.NEXT_STATE);
      if (lState != null)
      {
        lDetailState = lState as NominalLedgerTransactionDetailState;
        if (lDetailState != null)
        {
          lDetailState.DisableView();
        }
      }
    }

    /// <summary>
    /// True only when licence "ARFA02" is present, a row is selected and the selected transaction
    /// is not new. The &amp;&amp; short-circuit means GetSelected is reached only after IsValid
    /// succeeds.
    /// </summary>
    public bool IsArchiveEnabled()
    {
      bool lResult = (LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02") && IsValid() && (GetSelected() as NominalLedgerTransaction).IsNew() == false);
      return lResult;
    }

    /// <summary>
    /// When the base check passes, the combo selection is cleared first, the old year list is
    /// disposed and a new one for the current company is bound, with index 0 selected. In
    /// GetFilter, index 0 means no year filter. If building the list fails, the exception is shown
    /// but the result still reflects the base check.
    /// </summary>
    public override bool CheckCompany()
    {
      bool lResult = false;
      VException exception = null;
      lResult = base.CheckCompany();
      if (lResult)
      {
        mFrame.FinancialYearComboBox.SelectedIndex = -1;
        try
        {
          if (mFinancialYearStringList != null)
          {
            mFinancialYearStringList.Dispose();
          }
          mFinancialYearStringList = null;
          mFinancialYearStringList = new FinancialYearStringList(mDocumentController.GetCurrentCompany(), true);
          mFrame.FinancialYearComboBox.VItems = mFinancialYearStringList;
          mFrame.FinancialYearComboBox.SelectedIndex = 0;

        }
        catch (VException e)
        {
          exception = e;
          mDocumentController.ShowException(exception);
        }

      }

      return lResult;
    }

    /// <summary>
    /// Reversing from the search list reverses the selected posting as the batch list does; the
    /// search list has nothing of its own to save or total, so the other overrides do nothing.
    /// </summary>
    public override void _Cancel()
    {
      base._Cancel();
    }

    public override void _SaveImpl()
    {
   
    }

    public override void UpdateTotals(TransactionWithBatchTotals aSumMonthTotal)
    {
  
    }

    public override void UpdateTotals(NominalLedgerTransaction aTransaction)
    {
     
    }

    /// <summary>
    /// Remembers each combo's selected index, refills its items from the matching string list and
    /// then restores the index. This relies on the refilled list having the same order and count.
    /// </summary>
    public override void TranslationStarted()
    {
      int lSelectedIndex = mFrame.StatusComboBox.SelectedIndex;
      mFrame.StatusComboBox.Items.Clear();
      mFrame.StatusComboBox.Items.AddRange(mStatusStringList.Strings.ToArray());
      mFrame.StatusComboBox.SelectedIndex = lSelectedIndex;

      lSelectedIndex = mFrame.CostcenterComboBox.SelectedIndex;
      mFrame.CostcenterComboBox.Items.Clear();
      mFrame.CostcenterComboBox.Items.AddRange(mTransactionCostcenterEnumStringList
          .Strings.ToArray());
      mFrame.CostcenterComboBox.SelectedIndex = lSelectedIndex;

    }

      /// <summary>
      /// Builds a local filter from the frame fields and passes a copy out through aLedgerFilter.
      /// The local filter is disposed by the using, and the caller owns and must dispose the copy,
      /// as GetCallback does.
      /// </summary>
      private void GetFilter(ref TransactionFilter aLedgerFilter)
      {
          TransactionFilter lTransactionFilter = null;
          int pos;

          using (lTransactionFilter = new TransactionFilter())
          {
              pos = mFrame.UserComboBox.SelectedIndex;

              // Index 0 of the user combo means no user restriction; only an index above 0 selects
              // a user object.
              if (pos > 0)
              {
                  lTransactionFilter.SetUser(mUserStringList.GetObject(ref pos));
              }
              else
              {
                  lTransactionFilter.ClearUser();
              }

              // Both date fields empty clears the range. If only one side is filled, the other is
              // set to MINDATE or MAXDATE, so the range is open at that end. For example, only a
              // To date gives MINDATE up to that date. Document dates below follow the same rule.
              if ((String.IsNullOrEmpty(mFrame.FromTransactionDateDateField.Text)) &&
                  (String.IsNullOrEmpty(mFrame.ToTranscationDateDateField.Text)))
              {
                  lTransactionFilter.ClearTransactionDate();
              }
              else
              {
                  if (!String.IsNullOrEmpty(mFrame.FromTransactionDateDateField.Text))
                  {
                      lTransactionFilter
                          .SetTransactionFromDate(mFrame.FromTransactionDateDateField.GetVDate());
                  }
                  else
                  {
                      lTransactionFilter.SetTransactionFromDate(VDate.MINDATE);
                  }

                  if (!String.IsNullOrEmpty(mFrame.ToTranscationDateDateField.Text))
                  {
                      lTransactionFilter
                          .SetTransactionUntilDate(mFrame.ToTranscationDateDateField.GetVDate());
                  }
                  else
                  {
                      lTransactionFilter.SetTransactionUntilDate(VDate.MAXDATE);
                  }
              }

              if ((String.IsNullOrEmpty(mFrame.FromDocumentDateDateField.Text)) &&
                  (String.IsNullOrEmpty(mFrame.ToDocumentDateDateField.Text)))
              {
                  lTransactionFilter.ClearDocumentDate();
              }
              else
              {
                  if (!String.IsNullOrEmpty(mFrame.FromDocumentDateDateField.Text))
                  {
                      lTransactionFilter
                          .SetDocumentFromDate(mFrame.FromDocumentDateDateField.GetVDate());
                  }
                  else
                  {
                      lTransactionFilter.SetDocumentFromDate(VDate.MINDATE);
                  }

                  if (!String.IsNullOrEmpty(mFrame.ToDocumentDateDateField.Text))
                  {
                      lTransactionFilter
                          .SetDocumentUntilDate(mFrame.ToDocumentDateDateField.GetVDate());
                  }
                  else
                  {
                      lTransactionFilter.SetDocumentUntilDate(VDate.MAXDATE);
                  }
              }

              pos = mFrame.FinancialYearComboBox.SelectedIndex;
              if (pos > 0)
              {
                  lTransactionFilter.SetFinancialYear(mFinancialYearStringList.GetObject(ref pos));
              }
              else
              {
                  lTransactionFilter.ClearFinancialYear();
              }

              // Text fields are passed even when empty. TransactionFilter decides how an empty
              // value is treated.
              using (VString referenceNumberString = new VString(mFrame.ReferenceNumberEdit.Text
                  .ToString()))
              {
                  lTransactionFilter.SetReferenceNumber(referenceNumberString);
              }
              using (VString lSequenceNumberString = new VString(mFrame.SequenceNumberEdit.Text
                  .ToString()))
              {
                  lTransactionFilter.SetSequenceNumber(lSequenceNumberString);
              }

              pos = mFrame.StatusComboBox.SelectedIndex;
              // Unlike the user and year combos, index 0 gets no special case; every status index
              // is mapped to an enum by GetEnum.
              lTransactionFilter.SetTransactionState(mStatusStringList.GetEnum(pos));
              using (VString noteString = new VString(mFrame.NoteMemo.Text.ToString()))
              {
                  lTransactionFilter.SetNote(noteString);
              }


              using (VString lJournalNumber = new VString(mFrame.JournalNumberEdit.Text
                  .ToString()))
              {
                  lTransactionFilter.SetJournalNumber(lJournalNumber);
              }
              using (VString lDescriptionString = new VString(mFrame.DescriptionEdit.Text
                  .ToString()))
              {
                  lTransactionFilter.SetDescription(lDescriptionString);
              }

              // Each amount bound is optional on its own. An empty field clears that bound, and a
              // filled one is read as a fixed-point value.
              if (!String.IsNullOrEmpty(mFrame.FromAmountNumberField.Text))
              {
                  lTransactionFilter.SetFromAmount(mFrame.FromAmountNumberField.GetFixed());
              }
              else
              {
                  lTransactionFilter.ClearFromAmount();
              }

              if (!String.IsNullOrEmpty(mFrame.ToAmountNumberField.Text))
              {
                  lTransactionFilter.SetToAmount(mFrame.ToAmountNumberField.GetFixed());
              }
              else
              {
                  lTransactionFilter.ClearToAmount();
              }

              // The cost centre restriction is the enum matching the combo's selected index.
              lTransactionFilter.SetTransactionCostcenter(mTransactionCostcenterEnumStringList
                  .GetEnum(mFrame.CostcenterComboBox.SelectedIndex));


              // The copy lets the result outlive the local filter that the using disposes.
              aLedgerFilter = new TransactionFilter(lTransactionFilter);
          }
      }

    /// <summary>
    /// The frame's link to this state is cleared first, and each owned list and the oid are
    /// disposed if present. The finally ensures base.Dispose(true) runs even if one of them throws;
    /// the finalizer path only calls the base.
    /// </summary>
    protected override void Dispose(bool aDisposing)
    {
      if (aDisposing)
      {
        try
        {
          mFrame.SetState(null);
          if (mTransactionCostcenterEnumStringList != null)
          {
            mTransactionCostcenterEnumStringList.Dispose();
          }
          if (mFinancialYearStringList != null)
          {
            mFinancialYearStringList.Dispose();
          }
          if (mStatusStringList != null)
          {
            mStatusStringList.Dispose();
          }
          if (mOidTransaction != null)
          {
            mOidTransaction.Dispose();
          }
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
