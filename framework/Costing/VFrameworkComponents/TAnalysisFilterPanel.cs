using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFrameworkComponents
{
    /// <summary>
    /// The analysis-code filter of the costing searches: the codes typed in, separated by ";" or ",", that a
    /// found object must all carry.
    /// </summary>
    public class TAnalysisFilterPanel : UserControl
    {
        private readonly TextBox mCodesEdit;

        public TAnalysisFilterPanel()
        {
            mCodesEdit = new TextBox();
            mCodesEdit.Dock = DockStyle.Top;
            Controls.Add(mCodesEdit);
            mCodesEdit.TextChanged += delegate { if (OnChange != null) OnChange(this); };
        }

        /// <summary>Raised when the user changes the codes.</summary>
        public event OnChangePanelEvent OnChange;

        private BaseWrapper.CompanyShort mCompany;
        private FrameworkWrapper.AnalysisCodeCategoryEnum mCategory;

        /// <summary>The company whose analysis codes are entered.</summary>
        public void SetCompanyShort(BaseWrapper.CompanyShort company)
        {
            mCompany = company;
        }

        /// <summary>What the codes are kept for (quantities, activities, ...).</summary>
        public void SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum category)
        {
            mCategory = category;
        }

        /// <summary>Shows the codes of an object.</summary>
        public void SetAnalysisCodesStringList(List<string> codes)
        {
            mCodesEdit.Text = codes == null ? "" : string.Join(";", codes.FindAll(c => !string.IsNullOrEmpty(c)));
        }

        /// <summary>The entered codes, trimmed, without empty ones.</summary>
        public List<string> GetAnalysisCodesStringList()
        {
            var codes = new List<string>();
            foreach (string code in mCodesEdit.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (code.Trim().Length > 0)
                    codes.Add(code.Trim());
            return codes;
        }
    }
}
