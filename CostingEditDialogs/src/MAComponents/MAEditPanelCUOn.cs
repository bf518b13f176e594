/*
 * Makes the cost unit panel react to the user. Leaving the panel with changed text runs a
 * non-forced selection, and the button forces the selection form open. Both need the Company
 * property, and while it is null each event only shows a message box.
 */
using System.Windows.Forms;
using VarCom10;
using CostingEditDialogs;
using BasicCostingWrapper;
using BaseWrapper;

namespace MAComponents
{
    public class MAEditPanelCUOn : MAEditPanelCU
    {

        public MAEditPanelCUOn()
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
                // Wired only outside design time, matching the base class, which also builds its
                // form only then.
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
        /// An unchanged panel is ignored on exit; a changed one is resolved against mCompany.
        /// </summary>
        public void VEditExit(object Sender)
        {
            if (mCompany == null)
                MessageBox.Show("Pleas assign Company");
            else
                if (IsChanged())
                    SelectCostUnit(mCompany, false);
        }

        /// <summary>
        /// Uses a local copy of the company for the check and the call.
        /// </summary>
        public void VButtonClick(object Sender)
        {
            CompanyShort company = mCompany;
            if (company == null)
                MessageBox.Show("Pleas assign Company");
            else
                SelectCostUnit(company, true);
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

        private CostUnitShort mCostUnit;
        private TVTinyCUForm mDialog;
        /// <summary>
        /// Stays null until Company is set, and both handlers depend on it.
        /// </summary>
        private CompanyShort mCompany;
    }
}
