/*
 * Lets the user pick a cost centre for a panel by its code. SelectCostCentre passes the typed text
 * and a company id to a small selection form, and only an OK result replaces the stored cost
 * centre and the panel text. The form is created only at run time, so at design time the panel
 * holds no dialog.
 */
using System;
using System.Windows.Forms;
using VarCom10;
using CostingEditDialogs;
using BasicCostingWrapper;
using BaseWrapper;

namespace MAComponents
{
    public class MAEditPanelCC : VarCom10.TVEditPanel
    {
        public MAEditPanelCC()
        {
            // Stays false until construction finishes; if anything throws before then, the finally
            // block disposes the partly built panel.
            bool tContinue = false;
            try
            {
                // At design time mDialog is left null, so SelectCostCentre must not be reached
                // then.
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
                mDialog = new TVTinyCCForm();
                tContinue = true;
            }
            finally
            {
                if (!tContinue)
                    Dispose(true);
            }
        }


        // is used if db Exit occured
        public virtual void SelectCostCentre(CompanyShort company, bool showForced)
        {
            // If the user changed the text to empty, the selection is cleared to an empty cost
            // centre and no dialog opens.
            if (String.IsNullOrEmpty(Text) && IsChanged())
            {
                mCostCentre = new CostCentreBase();
                return;
            }
            else
            {
                // With showForced the form opens even when the text is unchanged; without it, only
                // changed text opens the form.
                if (showForced || IsChanged())
                {
                    mDialog.DefaultParameter(Text, company.ObjectID);

                    DialogResult res = DialogResult.Cancel;

                    try
                    {
                        res = mDialog.ShowForm(showForced);
                    }
                    catch (VException)
                    {
                        // A VException from the form ends the call and keeps the previous cost
                        // centre and text.
                        return;
                    }
                    if (res == DialogResult.OK)
                    {
                        // The result is wrapped in a new CostCentreBase, and its Code becomes the
                        // panel text, so the text always follows the last confirmed choice.
                        CostCentreBase cc = new CostCentreBase(mDialog.GetSelectedCC());
                        mCostCentre = cc;
                        Text = cc.Code;
                    }
                }
            }
        }


        #region Access to Properties

        public CostCentreBase CostCentre
        {

            get
            {
                return mCostCentre;
            }
            set
            {
                mCostCentre = value;
            }
        }
        #endregion


        #region Private Fields
        private CostCentreBase mCostCentre;
        private TVTinyCCForm mDialog;
        #endregion
    }
}
