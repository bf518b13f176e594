/*
 * Lets the user pick a cost unit for a panel by its code. SelectCostUnit passes the typed text and
 * a company id to a small selection form. An OK result replaces the stored cost unit and writes
 * its code back as the panel text. Empty changed text clears the selection without opening the
 * form. The form is created only at run time.
 */
using System;
using System.Windows.Forms;
using VarCom10;
using CostingEditDialogs;
using BasicCostingWrapper;
using BaseWrapper;

namespace MAComponents
{
    public class MAEditPanelCU : VarCom10.TVEditPanel
    {
        public MAEditPanelCU()
        {
            // Stays false until the constructor finishes; the finally block disposes the panel if
            // construction throws first.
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
                mDialog = new TVTinyCUForm();
                tContinue = true;
            }
            finally
            {
                if (!tContinue)
                    Dispose(true);
            }
        }


        // is used if db Exit occured
        public virtual void SelectCostUnit(CompanyShort company, bool showForced)
        {
            // Changed text that is now empty resets the cost unit to an empty one and skips the
            // form.
            if (String.IsNullOrEmpty(Text) && IsChanged())
            {
                mCostUnit = new CostUnitShort();
                return;
            }
            else
            {
                // Forced calls always open the form; unforced calls open it only for changed text.
                if (showForced || IsChanged())
                {
                    mDialog.DefaultParameter(Text, company.ObjectID);
                    DialogResult res = DialogResult.Cancel;

                    try
                    {
                        // A VException here is swallowed and res stays Cancel, so nothing below
                        // changes; the call simply ends.
                        res = mDialog.ShowForm(showForced);
                    }
                    catch (VException)
                    {
                    }
                    if (res == DialogResult.OK)
                    {
                        // Only an OK result reaches this point. The chosen unit is wrapped in a
                        // new CostUnitShort, and its Code replaces the panel text.
                        CostUnitShort cu = new CostUnitShort(mDialog.GetSelectedCU());
                        mCostUnit = cu;
                        Text = cu.Code;
                    }
                }
            }
        }


        #region Access to Properties

        public CostUnitShort CostUnit
        {

            get
            {
                return mCostUnit;
            }
            set
            {
                mCostUnit = value;
            }
        }
        #endregion


        #region Private Fields
        private CostUnitShort mCostUnit;
        private TVTinyCUForm mDialog;
        #endregion
    }
}
