using PComponents;
using System;
using System.Windows.Forms;
using VarCom10;

namespace VElo2Account
{
    public partial class TVElo2AccountListFrame : UserControl
    {
        public TVElo2AccountListFrame()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // Explizites Dispose ist IMMER ERFORDERLICH innerhalb des Konstruktor
                    base.Dispose(true);
                }
            }
        }
        public void SetState(Elo2AccountListState state)
        {
            this.mState = state;

        }
        private void PReportFilterPanel1Enter(object sender, System.EventArgs e)
        {

            if (this.mState != null)
            {
                if (string.IsNullOrEmpty(this.ValidFromVDateField.Text.Trim()))
                {
                    mState.GetNoDateMessage();
                    this.ValidFromVDateField.Focus();
                }
                else

                if (ValidFromVDateField.IsChanged())
                {
                    mState.InitializePReportFilterPanel();
                }

            }

        }


      
        private void PReportFilterPanel1Change(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                mState.mController.UpdateActions();
            }

        }

        private void ValidUntilVDateFieldVOnEnter(object sender, System.EventArgs e)
        {
            if (this.mState != null && !string.IsNullOrEmpty(this.ValidFromVDateField.Text.Trim()))
            {
                ValidUntilVDateField.SetDate(ValidFromVDateField.GetVDate().GetLastDayOfMonth());
            }
        }
        private void VPanel1Exit(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                if (ValidFromVDateField.IsChanged() && !string.IsNullOrEmpty(this.ValidFromVDateField.Text.Trim()))
                {
                    mState.InitializePReportFilterPanel();
                }
            }
        }
        private void VPageControl1Change(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                mState.VPageControl1Change();
            }
        }
    }
}
