/*
 * Makes the cost type panel react to the user. Leaving the panel with changed text runs a
 * non-forced selection, and the button runs a forced one that always opens the selection form.
 * Both use the Company property, and until it is set each event only shows a message box. The
 * boolean result of SelectCostType is ignored here.
 */
using System.Windows.Forms;
using VarCom10;
using CostingStringLists;
using BasicCostingWrapper;
using CostingEditDialogs;
using BaseWrapper;

namespace MAComponents
{
    public class MAEditPanelCTOn : MAEditPanelCT
    {
        public MAEditPanelCTOn()
        {
            bool tContinue = false;
            try
            {
                if (DesignMode)
                {
                    tContinue = true;
                    return;
                }
                if (NetHelpers.Designing())
                {
                    tContinue = true;
                    return;
                }
                // Handlers are attached only at run time, so designer instances never look
                // anything up.
                OnPanelExit += new PanelExitEventHandler(VEditExit);
                OnButtonClick += new ButtonClickEventHandler(VButtonClick);
                tContinue = true;
            }
            finally
            {
                if (!tContinue)
                    Dispose(true);
            }
        }

        /// <summary>
        /// Requires changed text, so simply tabbing through the panel leaves the cost type alone.
        /// </summary>
        public void VEditExit(object Sender)
        {
            if (mCompany == null)
                MessageBox.Show("Pleas assign Company");
            else
                if (IsChanged())
                    SelectCostType(mCompany, false);
        }

        /// <summary>
        /// The forced call skips the direct code lookup and goes straight to the selection form.
        /// </summary>
        public void VButtonClick(object Sender)
        {
            CompanyShort company = mCompany;
            if (company == null)
                MessageBox.Show("Pleas assign Company");
            else
                SelectCostType(company, true);
        }

        #region Access to Properties
        public CompanyShort Company
        {
            get
            {
                return mCompany;
            }
            set
            {
                mCompany = value;
            }
        }
        #endregion

        private CostTypeBaseShort mCostType;
        private TSelectCCHierarchyForm mDialog;
        /// <summary>
        /// Must be set by the owner before the panel is used; it stays null otherwise.
        /// </summary>
        private CompanyShort mCompany;
    }
}
