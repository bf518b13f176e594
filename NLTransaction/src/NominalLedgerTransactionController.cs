using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BaseWrapper;
using VarCom10;
using Nomledger;
using NomledgerComponents;
using NomledgerWrapper;

namespace NLTransaction
{
    /// <summary>
    /// @short	        The controller of the nominal ledger transaction view
    /// 
    ///	
    /// <p>
    /// Class holding the logic of the view which uses the nominal ledger transaction document for its stored data
    /// See TVDocumentInterface and TViewInterface for further information.
    /// </p>
    /// </summary>
    public class NominalLedgerTransactionController : TransactionBaseController, TransactionBaseControllerInterface
    {

        #region Member Variables
        private TVNominalLedgerTransactionForm mForm;	///< The document for the nominal ledger transactions to be handled by this controller
        private TransactionBaseControllerInterface.Loop mLoop;	///< Mode setting for invoicerad
        private bool mOnlyShow;  ///< controlling invoice handling
        #endregion Member Variables



        /// <summary>
        /// Constructor of NominalLedgerTransactionController
        /// </summary>
        /// @param document The document for the nominal ledger transaction to be handled by this controller
        public NominalLedgerTransactionController(TVNominalLedgerTransactionForm document)
            : base(document)
        {
            mForm = document;
            // The view starts editable. SetOnlyShow switches read-only mode on or off.
            mOnlyShow = false;
        }

        /// <summary>
        /// @short	Is selecting another company enabled?
        /// </summary>
        /// @return True if it is enabled, else false 
        public override bool IsCompanySelectionEnabled()
        {
            return true;
        }

        /// <summary>
        /// @short	Is this transaction selectable
        /// 
        /// It is possible to select a transaction when the transaction state is TransactionList or UnfinishedList
        /// </summary>
        /// @return True if it is selectable, else false 
        public override bool IsCompanySelectable()
        {
            // Read-only mode overrides the base rule, so company selection is blocked while only
            // showing.
            return base.IsCompanySelectable() && !mOnlyShow;
        }

        /// <summary>
        /// @short	Is deleting this transaction possible
        /// @return True if the transaction is not final or created as reversal, else false
        /// 
        /// Only deletable in states TransactionList or UnfinishedList
        /// </summary>
        public override bool IsDeleteable()
        {
            // Deletion is never allowed in read-only mode, whatever the base class allows.
            return base.IsDeleteable() && !mOnlyShow;
        }

        /// <summary>
        /// Turns read-only mode on or off. The flag is checked on every call to
        /// IsCompanySelectable, IsDeleteable and IsCancellable, so a change applies at once.
        /// </summary>
        public void SetOnlyShow(bool setAs)
        {
            mOnlyShow = setAs;
        }

        /// <summary>
        /// @short	Go to search state
        /// 
        /// Causes the current state to call NextState(SEARCH_STATE).
        /// Enable navigation to go back to the previous state by calling NextState(PREVIOUS_STATE).
        /// </summary>
        public override void Search()
        {
            // The search state's PREVIOUS_STATE link is removed and then set again to the state
            // that is current now. This lets a search started from any state return to the state
            // it came from instead of an older one. It is only reachable when
            // IsSearchActionEnabled is true, because otherwise GetState can return null.
            VState oldState = GetState(StateNavigation.SEARCH_STATE);
            oldState.RemoveState(StateNavigation.PREVIOUS_STATE);
            oldState.AddState(StateNavigation.PREVIOUS_STATE, mState);
            mState.NextState(StateNavigation.SEARCH_STATE);
        }

        /// <summary>
        /// Starts a new posting on the detail page, as its New does (New on the search page): the page shows
        /// the list's posting, or a new one when there is none, and a shown stored posting makes way for a new one.
        /// </summary>
        public void CreateOnDetailPage()
        {
            NominalLedgerTransactionDetailState detail = mForm.mNominalLedgerTransactionDetailState;
            if (SetState(detail) && (detail.GetBo() == null || !detail.GetBo().IsNew()))
                detail.Create();
        }

        /// <summary>
        /// @short	Is search action enabled?
        /// 
        /// Search action is enabled when the current state has a search state to go to.
        /// </summary>
        public override bool IsSearchActionEnabled()
        {
            return (mState != null && mState.GetState(StateNavigation.SEARCH_STATE) != null);
        }


        /// <summary>
        /// @short	Save the modified transaction
        /// 
        /// See Document.Save for more information about saving.
        /// </summary>
        public override void Save()
        {	// Set that this transaction is not unfinished
            // The unfinished flag has to be cleared before base.Save runs, since the save reads
            // it. Without this, a transaction saved earlier as unfinished would stay unfinished.
            // States that do not implement TransactionInterface save without the flag being
            // touched.
            TransactionInterface state = mState as TransactionInterface;
            if (state != null)
            {
                state.SetUnfinished(false);
            }
            base.Save();
            FocusLoopField();
        }

        /// <summary>
        /// After a save the cursor goes to the input-loop field chosen by the user (mLoop) on the
        /// detail page.
        /// </summary>
        private void FocusLoopField()
        {
            TVNominalLedgerTransactionDetailPanel page = mForm.NominalLedgerTransactionDetailFrame_0;
            if (mState != mForm.mNominalLedgerTransactionDetailState)
            {
                return;
            }
            switch (mLoop)
            {
                case TransactionBaseControllerInterface.Loop.TRANSACTION_DATE:
                    page.VTransactionDateFinancialYearPanel1.DateField.Focus();
                    break;
                case TransactionBaseControllerInterface.Loop.DOCUMENT_DATE:
                    page.DocumentDateField.Focus();
                    break;
                case TransactionBaseControllerInterface.Loop.REFERENCE_NUMBER:
                    page.ReferenceEdit.Focus();
                    break;
                default:
                    page.VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox.Focus();
                    break;
            }
        }
        /// <summary>
        /// @short	Save the modified transaction but as an unfinished transaction
        /// 
        /// See Document.Save for more information about saving.
        /// </summary>
        public void SaveUnfinished()
        {	// Set that this transaction is unfinished
            // This is the same as Save, except the transaction is marked unfinished before it is
            // stored.
            TransactionInterface state = mState as TransactionInterface;
            if (state != null)
            {
                state.SetUnfinished(true);
            }
            base.Save();
        }

        /// <summary>
        /// @short	Cancel modifications
        /// </summary>
        public void Cancel()
        {
            TransactionInterface state = mState as TransactionInterface;
            if (state != null)
            {	// Abort all modifications except company selection
                // Only the current state's edits are reverted. A state that does not implement
                // TransactionInterface is left as it is.
                state.Cancel();
            }
        }
        /// <summary>
        /// @short	Cancellable?
        /// @return True if cancellable else false
        /// </summary>
        public bool IsCancellable()
        {
            TransactionInterface state = mState as TransactionInterface;
            // False when the state is not a TransactionInterface or the view is read-only.
            // Otherwise the state decides.
            return state != null && !mOnlyShow ? state.IsCancellable() : false;
        }

        /// <summary>
        /// @short	Stop subscription and callback
        /// </summary>
        public void StopCallback()
        {
            NominalLedgerTransactionSearchListState stateSearch;	///< The current transaction list state in search mode
            NominalLedgerTransactionListState stateList;	///< The current transaction list state
            NLBatchListState stateBatch;	///< The current transaction list state for unfinished

            stateList = null;
            stateBatch = null;
            // mState is a single object, so at most one of these casts succeeds, and whichever
            // list state is active has its callback stopped. Any other state type does nothing.
            stateSearch = mState as NominalLedgerTransactionSearchListState;
            if (stateSearch != null)
            {
                stateSearch.StopCallback();
            }
            stateList = mState as NominalLedgerTransactionListState;
            if (stateList != null)
            {
                stateList.StopCallback();
            }
            stateBatch = mState as NLBatchListState;
            if (stateBatch == null)
            {
                return;
            }
            stateBatch.StopCallback();
        }

        /// <summary>
        /// @short	Is the callback thread running?
        /// </summary>
        public bool IsStopActionEnabled()
        {
            NominalLedgerTransactionSearchListState stateSearch;	///< The current transaction list state in search mode
            NominalLedgerTransactionListState stateList;	///< The current transaction list state
            NLBatchListState stateBatch;	///< The current transaction list state for unfinished
            bool result;

            stateList = null;
            stateBatch = null;
            // The list states are checked in the same order as in StopCallback. When the current
            // state is not one of the three list states, the result is false.
            stateSearch = mState as NominalLedgerTransactionSearchListState;
            if (stateSearch != null)
            {
                result = stateSearch.IsStopActionEnabled();
            }
            else
            {
                stateList = mState as NominalLedgerTransactionListState;
                if (stateList != null)
                {
                    result = stateList.IsStopActionEnabled();
                }
                else
                {
                    stateBatch = mState as NLBatchListState;
                    result = stateBatch != null ? stateBatch.IsStopActionEnabled() : false;
                }
            }
            return result;
        }
        /// <summary>
        /// @short	Get the view's imagelist
        /// @return imagelist
        /// </summary>
        public ImageList GetImageList()
        {
            return mForm.BaseImageListSmall;
        }
        /// <summary>
        /// @short	Get object details
        /// @return object details
        /// </summary>
        public TVObjectDetails GetObjectDetails()
        {
            return mForm.ChartOfAccountsObjectDetails;
        }


        #region From InvoiceStaticTextFormController

        public virtual void LoopDocumentType()
        {
            // The preference is written to storage before it is changed in memory. If the save
            // fails, the exception is shown and mLoop is still updated, so the session and the
            // stored setting can differ until the next successful save.
            LoopSave(TransactionBaseControllerInterface.Loop.DOCUMENT_TYPE);
            mLoop = TransactionBaseControllerInterface.Loop.DOCUMENT_TYPE;
        }

        public virtual void LoopTransactionDate()
        {
            LoopSave(TransactionBaseControllerInterface.Loop.TRANSACTION_DATE);
            mLoop = TransactionBaseControllerInterface.Loop.TRANSACTION_DATE;
        }

        public virtual void LoopDocumentDate()
        {
            LoopSave(TransactionBaseControllerInterface.Loop.DOCUMENT_DATE);
            mLoop = TransactionBaseControllerInterface.Loop.DOCUMENT_DATE;
        }

        public virtual void LoopReferenceNumber()
        {
            LoopSave(TransactionBaseControllerInterface.Loop.REFERENCE_NUMBER);
            mLoop = TransactionBaseControllerInterface.Loop.REFERENCE_NUMBER;
        }

        public virtual void LoopInitialize()
        {
            try
            {
                // Reads the per-user "NL_TRANSACTION" settings. Exactly one entry is expected: one
                // entry restores the stored field, none means a new user and the default is used,
                // and more than one is treated as an internal error.
                List<Setting> settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), "NL_TRANSACTION");
                if (settings.Count == 1)
                {
                    // The stored text is parsed as a fixed-point number and its whole part is cast
                    // to the Loop enum. This matches LoopSave, which writes the enum's integer
                    // value as a string.
                    using (VFixed value = new VFixed(settings[0].GetValue()))
                    {
                        mLoop = (TransactionBaseControllerInterface.Loop)value.whole();
                    }
                }
                else if (settings.Count > 1)
                {
                    throw new InternalException("NominalLedgerTransactionController::LoopInitialize: more than one setting for (NL_TRANSACTION, LOOP)");
                }
                else
                {	// new
                    // With no stored preference, the loop starts at document type.
                    mLoop = TransactionBaseControllerInterface.Loop.DOCUMENT_TYPE;
                }

                // Exactly one loop action ends up checked, so the menu always mirrors mLoop.
                mForm.InvoiceLoopDocumentTypeAction.Checked = mLoop == TransactionBaseControllerInterface.Loop.DOCUMENT_TYPE;
                mForm.InvoiceLoopTransactionDateAction.Checked = mLoop == TransactionBaseControllerInterface.Loop.TRANSACTION_DATE;
                mForm.InvoiceLoopDocumentDateAction.Checked = mLoop == TransactionBaseControllerInterface.Loop.DOCUMENT_DATE;
                mForm.InvoiceLoopReferenceNumberAction.Checked = mLoop == TransactionBaseControllerInterface.Loop.REFERENCE_NUMBER;
            }
            catch (VException e)
            {
                ShowException(e);
            }
        }

        /// <summary>
        /// @short	Company is selected (to be overwritten)
        /// 
        /// This should update the view and for a ledger transaction ...
        /// </summary>
        /// @param index Index of selected company in combo box.
        public override void CompanySelectionChanged(int index)
        {
            // The base class handles the change first, and the form is updated afterwards with the
            // same combo-box index.
            base.CompanySelectionChanged(index);
            mForm.CompanySelectionChanged(index);
        }

        public virtual void LoopSave(TransactionBaseControllerInterface.Loop loop)
        {
            try
            {
                // A single setting is sent in a list because Setting.Save works on collections.
                // The using block disposes the setting once it has been saved.
                using (Setting setting = new Setting())
                {
                    List<Setting> settingList = new List<Setting>();

                    // Save loop preference
                    setting.SetSection("Loop");
                    setting.SetIdent("Loop");
                    setting.SetValue(((int)loop).ToString());
                    settingList.Add(setting);

                    Setting.Save(settingList, Priravio.Instance().GetUserID().ToString(), "NL_TRANSACTION");
                }
            }
            catch (VException e)
            {
                ShowException(e);
            }
        }
        #endregion From InvoiceStaticTextFormController


        #region From InvoiceFormController

        /// <summary>
        /// Intentionally empty. This preference is not used for nominal ledger transactions.
        /// </summary>
        public virtual void LoopPAccount()
        {
        }

        public virtual void LoopTransactionType()
        {
        }

        #endregion From InvoiceFormController
    }
}
