using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using BaseWrapper;
using VarCom10;
using AssetAccountingWrapper;
using NomledgerHelpers;

namespace VAssetaccountingSetup
{
    public class AssetaccountingSetupListState : VNewListState<AssetAccountingWrapper.AssetaccountingSetup, EmptyData>
    {
        public static string STATE_ID = "AssetaccountingSetupListState";

        #region Private Part
        
        #region Attributes
        private TVAssetaccountingSetupListFrame mFrame;
        private AssetaccountingSetupController mController;
        private VAccountingStateHelper mVAccountingStateHelper;
        #endregion

        public AssetaccountingSetupListState(TVAssetaccountingSetupListFrame frame, AssetaccountingSetupController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            mVAccountingStateHelper = new VAccountingStateHelper();
        }

        private void CleanUp()
        {
            mFrame.SetState(null);
            if (mVAccountingStateHelper != null) mVAccountingStateHelper.Dispose();
        }
        #endregion
        #region Public Part
        #region States Navigation & Execution Methods

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        public override void Initialize()
        {
            mFrame.SetState(this);
            mGrid.SetState(this);
            // Resolves the current company before any load, since GetBos reads the company from
            // the helper and returns null while none is set.
            CheckCompany();

            if (mBos == null)
            {
                this.Load();
                if (IsValid())
                {
                    // With a setup already present, the list moves straight on to the detail state
                    // instead of staying on the list.
                    mDocumentController.SetState(this.GetState(StateNavigation.NEXT_STATE));
                }
            }
            else
            {
                this.FillData();
            }

            // If no assetaccounting setup exists.
            if (!IsValid())
            {
                // An empty or missing list leaves no selection, so the detail view is bound to an
                // empty business object and not to a stale row.
                mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());
            }
            else 
            {
                mDocumentController.SetBoInterface(this.GetSelected());
            }

            mDocumentController.UpdateActions();
        }

        public override void FillData()
        {
            // Nothing to fill if not valid.
            if (!IsValid())
            {
                return;
            }

            // The guard wraps the grid writes in the document controller's guarded scope while the
            // cells are set.
            using (Guard g = new Guard(mDocumentController))
            {
                //retrieve ledger information
                AssetAccountingWrapper.AssetaccountingSetupShort vAssetaccountingSetupShort = GetSelected().AssetaccountingSetupShort;
                // Column 0 holds the ledger as code and short name joined by one space, for
                // example "1000 Main".
                mGrid.SetCellValue(0, mPos, vAssetaccountingSetupShort.Ledger.GetCode().ToString() + " " + vAssetaccountingSetupShort.Ledger.GetShortName().ToString());

                // Column 1 holds only the base currency code.
                mGrid.SetCellValue(1, mPos, vAssetaccountingSetupShort.BaseCurrency.Code);

            }
        }

        public override void RetrieveData()
        {

        }

        public override string GetId()
        {
            return STATE_ID;
        }

        public override List<AssetAccountingWrapper.AssetaccountingSetup> GetBos()
        {
            try
            {
                // Setups are always fetched for the helper's company, so switching company changes
                // the rows shown.
                return AssetAccountingWrapper.AssetaccountingSetup.GetAssetaccountingSetups(mVAccountingStateHelper.GetCompanyShort());
            }
            catch (VAccountingStateHelperException)
            {
                // A company is not selected.
                return null;
            }
        }

        /// <summary>
        /// Updates actions after the list is initalised, executed or reset.
        /// </summary>
        public override void UpdateActions()
        {
            // List view and the only getting state actions.
            mFrame.NewAction.Enabled = this.IsCreateable();
            mFrame.DeleteAction.Enabled = this.IsDeleteable();
            mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE);
        }

        /// <summary>
        /// Checks if a new element can be created in list state.
        /// </summary>
        /// <returns> True for possible to create, False otherwise. </returns>
        public override bool IsCreateable()
        {
            //only one assetaccounting setup can exit per company.
            if (mBos != null && mBos.Count > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Method for checking of a grid cell is editable.
        /// </summary>
        /// <param name="col">
        /// The column index for the cell to be editable or not.
        /// </param>
        /// <param name="row">
        /// The row index for the cell to be editable or not.
        /// </param>
        /// <returns>
        /// true if the cell selected by the column, row index is editable,otherwise false.
        /// </returns>
        public override bool GridIsCellEditable(int col, int row)
        {
            // Every cell is read-only; edits go through the detail state.
            return false;
        }
        public override void Create()
        {
            base.Create();
            // A new setup is edited in the detail state, not in the grid.
            mDocumentController.SetState(this.GetState(StateNavigation.NEXT_STATE));
        }

        /// <summary>
        /// Check if a company can be selected.
        /// </summary>
        /// <returns>
        /// true if a company is selectable, false otherwise. Default false.
        /// </returns>
        public override bool IsCompanySelectable()
        {     
            return true;
        }

        /// <summary>
        /// Implement what should occur when a company has been changed.
        /// </summary>
        /// <param name="pos">
        /// Company of the new selection.
        /// </param>
        public override void CompanySelectionChanged(int pos)
        {
            // Reloads only when the helper accepts a different company, so selecting the same
            // company again keeps the loaded list.
            if (CheckCompany())
            {
                this.Reload();
            }
        }

        /// <summary>
        /// Commit this businessobject.
        /// </summary>
        public override void SaveImpl()
        {
            // Commit and delete both pass the current company, matching the company the list was
            // loaded for.
            GetSelected().Commit(mVAccountingStateHelper.GetCompanyShort());
        }

        public override void DeleteImpl()
        {
            GetSelected().Delete(mVAccountingStateHelper.GetCompanyShort());
        }
        #region Company logic

        /// <summary>
        /// Check if company has changed.
        /// </summary>
        /// <returns>
        /// True if the company has changed and was set, false otherwise.
        /// </returns>
        private bool CheckCompany()
        {
            CompanyShort lrCompanyShort = null;
            lrCompanyShort = mDocumentController.GetCurrentCompany();
            // The helper's company is replaced only when its check passes; otherwise the previous
            // company stays in use.
            if (mVAccountingStateHelper.CheckCompany(lrCompanyShort))
            {
                mVAccountingStateHelper.SetCompanyShort(lrCompanyShort);
                return true;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// The attribute lets corrupted-state exceptions reach this method's finally block, so the
        /// base dispose still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Cleanup detaches the frame from this state and disposes the helper; the
                    // finally makes sure base disposal runs even if cleanup throws.
                    this.CleanUp();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path managed members are not touched; only the base class
                // disposes.
                base.Dispose(false);
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Describes the exceptions thrown by VAssetaccountingStateHelper.
    /// </summary>
    public class VAssetaccountingStateHelperException : VException
    {
        public VAssetaccountingStateHelperException(String reason, int errnum)
            : base("VAssetaccountingStateHelper", reason, errnum)
        {
        }
    }
}
