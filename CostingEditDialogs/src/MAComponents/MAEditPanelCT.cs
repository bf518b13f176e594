/*
 * Resolves a cost type for a company from the code typed in a panel. SelectCostType first tries a
 * direct lookup. Unchanged text does nothing, empty text clears the selection, and a code that
 * matches exactly one record is taken at once. In every other case a hierarchy selection form
 * opens, limited to use-type records of the company. The record it returns is loaded and its
 * category code becomes the panel text. LoadCostType sets the selection directly from a code and a
 * sub code, with no form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;
using CostingStringLists;
using BasicCostingWrapper;
using CostingEditDialogs;
using BaseWrapper;

namespace MAComponents
{
    public class MAEditPanelCT : VarCom10.TVEditPanel
    {
        public MAEditPanelCT()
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
                // The form exists only at run time; at design time mDialog stays null.
                mDialog = new TSelectCCHierarchyForm();
                tContinue = true;
            }
            finally
            {
                if (!tContinue)
                    Dispose(true);
            }
        }


        /// <summary>
        /// returns false if no CostType was selected
        /// Forms appears if line is forced
        /// </summary>
        public virtual bool SelectCostType(CompanyShort company, bool showForced)
        {
            // Without force, the method returns false for unchanged text and returns true with an
            // empty cost type for empty text.
            if (!showForced)
            {
                if (!IsChanged())
                    return false;
                if (String.IsNullOrEmpty(Text))
                {
                    mCostType = new CostTypeBaseShort();
                    Text = "";
                    return true;
                }
            }

            bool isCodeSet = false;
            if (!showForced)
            {

                // Looks up the typed code in the company. isCodeSet records whether anything
                // matched, which later decides whether the form is prefiltered by that code.
                CostTypeBaseFilter filter = new CostTypeBaseFilter();
                filter.FromCode = Text;
                filter.OidCompany = company.ObjectID;
                List<CostTypeBaseShort> items = CostTypeBaseShort.GetCostTypeBaseShorts(filter);
                isCodeSet = items.Count > 0;

                // Cleared so that, when the lookup does not give exactly one match, codeStr goes
                // into the form empty. For example, two matches open the form filtered by the
                // typed text, and zero matches open it unfiltered.
                mCostType = null;
                if (items != null && items.Count == 1)
                {
                    CostTypeBaseShort loc = new CostTypeBaseShort(items[0]);
                    mCostType = loc;
                    Text = loc.CatCode;
                    return true;
                }
                
            }

			// Carries the current cost type's ObjectID into the form by ref. After the form
			// returns, this value is used to load the result. In the forced path mCostType still
			// holds the previous selection.
			string codeStr = "";
            if (mCostType != null)
                codeStr = mCostType.ObjectID;
            CostTypeBaseFilter filter1 = new CostTypeBaseFilter();
            filter1.Type = CTBTypeEnum.ctbtUse;
            filter1.OidCompany = company.ObjectID;
            if (!showForced && isCodeSet)
                filter1.FromCode = Text;
			// If the form returns false, the method returns false. mCostType keeps whatever was
			// set above, which is null in the non-forced path.
			if (!mDialog.GetSingleCostTypeBaseWithFilter(ref codeStr, company, filter1))
                return false;

            CostTypeBaseShort loc1 = CostTypeBaseShort.GetCostTypeBaseShort(codeStr);
            mCostType = loc1;
            // A failed load leaves mCostType null and the text unchanged, yet the method still
            // returns true.
            if (loc1 != null)
                Text = loc1.CatCode;
            return true;
        }

        /// <summary>
        /// ct may be null or ""
        /// sub may be null or ""
        /// </summary>
        public virtual void LoadCostType(CompanyShort company, string ct, string sub)
        {
            // The panel text is ct alone, or ct and sub joined by a dash; for example, ct "4000"
            // and sub "10" give "4000-10".
            mCostType = new CostTypeBaseShort(CostTypeBaseShort.GetCostTypeBaseShortByCode(company.ObjectID, ct, sub));
            
            if (string.IsNullOrEmpty(sub))
            {
                Text = ct;
            }
            else
            {
                Text = ct + "-" + sub;
            }
        }

        #region Access to Properties

        public CostTypeBaseShort CostType
        {

            get
            {
                return mCostType;
            }
            set
            {
                mCostType = value;
            }
        }
        #endregion


        #region Private Fields
        private CostTypeBaseShort mCostType;
        private TSelectCCHierarchyForm mDialog;
        #endregion
    }
}
