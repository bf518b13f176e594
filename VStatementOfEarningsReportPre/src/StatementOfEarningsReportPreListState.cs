/*
 * Presents saved statement-of-earnings report records in a read-only grid and keeps the document
 * controller's business object in step with the selected row. Initialize binds the frame and grid
 * to this state. It then refreshes the selected row or starts an empty list. GetBos loads records
 * through a one-entry filter built by GetFilter from the company and the report name edit.
 * Changing the company clears this list and the detail state's list. Dispose unbinds the frame and
 * grid and disposes the message list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PReportsWrapper;
using BaseWrapper;
using VarCom10;
using PersonnelWrapper;
using PersonnelGui;

namespace VStatementOfEarningsReportPre
{
    public class StatementOfEarningsReportPreListState : VListState<StatementOfEarningsReportPre, EmptyData>
    {
        private TVStatementOfEarningsReportPreListFrame mFrame;
        private StatementOfEarningsReportPreController mController;
        /// <summary>
        /// Message list whose entry at index 1 is the prompt GetBos raises when a company must be
        /// chosen first.
        /// </summary>
        private TTntStringList mStringList;

        public StatementOfEarningsReportPreListState(TVStatementOfEarningsReportPreListFrame frame, StatementOfEarningsReportPreController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            mStringList = new TTntStringList(new[] { "", "Please choose the company first." });
        }

        /// <summary>
        /// Unbinds frame and grid so they stop calling back into this state, then disposes the
        /// message list only if it implements IDisposable.
        /// </summary>
        private void ReleaseResources()
        {
            mFrame.SetState(null);
            mGrid.SetState(null);
            IDisposable lDisposable = mStringList as IDisposable;
            if (lDisposable != null)
            {
                lDisposable.Dispose();
            }
        }

        #region VListState methods

        public override void Initialize()
        {
            mFrame.SetState(this);
            mGrid.SetState(this);

            // A null list becomes an empty one so later code can use it; an existing list only has
            // its selected row rewritten.
            if (mBos == null)
            {
                mBos = new List<StatementOfEarningsReportPre>();
            }
            else
            {
                this.FillData();
            }

            // Without a valid selection the position is reset to -1, an EmptyBoInterface replaces
            // the record, and focus goes to the report name edit.
            if (IsValid())
            {
                mDocumentController.SetBoInterface(GetSelected());
                mGrid.Focus();
            }
            else
            {
                mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());
                mFrame.ReportNameVEdit.Focus();
            }
            mController.UpdateActions();
            // The report name edit becomes the active control in both branches.
            mFrame.ActiveControl = mFrame.ReportNameVEdit;
        }

        public override void FillData()
        {
            StatementOfEarningsReportPre lBo = null;
            Guard lg = null;

            // Editing is switched off before the selected row's cells are overwritten.
            mGrid.EditorMode = false;
            if (IsValid())
            {
                using (lg = new Guard(mDocumentController))
                {
                    lBo = GetSelected();
                    // Columns are 0 name, 1 user and date, 2 note; for example user "U1" gives "U1
                    // / " followed by the view-formatted change date.
                    mGrid.SetCellValue(0, mPos, lBo.GetReportName());
                    mGrid.SetCellValue(1, mPos, lBo.GetLastChangedUserID() + " / " + DateHelper.GetViewDate(lBo.GetLastChangedDate()));
                    if (IsCurrentState())
                    {
                        mGrid.Focus();
                    }
                    mGrid.SetCellValue(2, mPos, lBo.GetNote());
                    mDocumentController.SetBoInterface(GetSelected());
                }
            }
        }

        /// <summary>
        /// Intentionally empty; records are loaded through GetBos.
        /// </summary>
        public override void RetrieveData()
        {
        }

        #endregion

        public override string GetId()
        {
            return STATE_ID;
        }

        public override List<StatementOfEarningsReportPre> GetBos()
        {
            Sortierung lSortierung = default(Sortierung);
            List<StatementOfEarningsReportPre> result = null;
            List<StatementOfEarningsReportPreFilter> lFilter = null;

            // With a company type above zero and no company chosen, focus moves to the company
            // combo box and a VException is thrown, so no query runs.
            if (this.mController.GetCompanyType() > 0 && string.IsNullOrEmpty(mController.GetOidPCompany()))
            {
                mController.SetFocusPCompanyVComboBox();
                throw new VException("Priravio", mStringList.Strings[1], 0);
            }

            result = null;
            lFilter = GetFilter();
            // The sorting is disposed by the using block after the query, and the filter list is
            // released through delVec afterwards.
            StatementOfEarningsReportPreController.GetSortierung(ref lSortierung);
            using (lSortierung)
            {
                result = StatementOfEarningsReportPre.GetStatementOfEarningsReportPres(lFilter, lSortierung);
            }
            NetHelpers.delVec(ref lFilter);
            return result;
        }

        #region Grid methods

        /// <summary>
        /// Every cell is read-only, and a null formatter requests no special formatting.
        /// </summary>
        public override bool GridIsCellEditable(int column, int row)
        {
            return false;
        }

        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            return null;
        }

        #endregion

        public override bool IsCompanySelectable()
        {
            return true;
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }

        public override void Create()
        {
            if (mBos == null)
            {
                mBos = new List<StatementOfEarningsReportPre>();
            }
            // The list must exist before base.Create; if this state is still current afterwards,
            // the controller moves to the next state.
            base.Create();
            if (IsCurrentState())
            {
                mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
            }
        }

        /// <summary>
        /// Clears this list and the detail state's list, and rebuilds the detail filter panel, so
        /// rows from the previous company do not remain.
        /// </summary>
        public override void CompanySelectionChanged(int index)
        {
            this.ClearBos();
            this.mController.GetDetailState().InitializePReportFilterPanel();
            this.mController.GetDetailState().ClearBos();
        }

        #region Methods

        /// <summary>
        /// The loop runs once. The company defaults to the current one and is replaced only when
        /// the type is 1 or more and a company OID is chosen. For example, type 1 with an empty OID
        /// keeps the current company.
        /// </summary>
        public List<StatementOfEarningsReportPreFilter> GetFilter()
        {
            StatementOfEarningsReportPreFilter lFilter;
            List<StatementOfEarningsReportPreFilter> result = null;
            int lRow;
            string lstr;

            lFilter = null;
            lstr = null;

            result = new List<StatementOfEarningsReportPreFilter>();

            // One filter is built, with the company and the report name.
            for (lRow = 0; lRow < 1; lRow++)
            {
                lFilter = new StatementOfEarningsReportPreFilter();
                lFilter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);

                //PCompany
                if (mController.GetCompanyType() < 1)
                {
                    lFilter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
                }
                else
                {
                    lstr = mController.GetOidPCompany();
                    if (string.IsNullOrEmpty(lstr))
                    {
                        lFilter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
                    }
                    else
                    {
                        lFilter.SetOidPCompany(lstr);
                    }
                }
                //PCompany

                lFilter.SetReportName(mFrame.ReportNameVEdit.Text);

                result.Add(lFilter);
            }

            return result;
        }

        /// <summary>
        /// Counts as saved only when a valid selection exists, is not new, and the document
        /// controller reports nothing to save.
        /// </summary>
        public bool IsSaved()
        {
            return IsValid() && GetSelected().IsNew() == false && !mDocumentController.IsSaveable();
        }

        public override void UpdateActions()
        {
            mFrame.DetailAction.Enabled = IsValid();
            mFrame.DeleteAction.Enabled = IsDeleteable();
            mFrame.NewAction.Enabled = IsCreateable();
        }

        #endregion
        /// <summary>
        /// On explicit disposal, base.Dispose(true) sits in finally so base cleanup still runs if
        /// releasing fails. The finalizer path skips ReleaseResources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Identifier returned by GetId for this state.
        /// </summary>
        public static string STATE_ID = "StatementOfEarningsReportPreListState";
    }
}
