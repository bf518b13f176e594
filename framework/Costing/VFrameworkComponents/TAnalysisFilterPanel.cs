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
        private FrameworkWrapper.AnalysisCodeCategoryEnum mCategory;
        private BaseWrapper.CompanyShort mCompany;

        /// <summary>The user changed the codes.</summary>
        public event VarCom10.OnChangePanelEvent OnChange;

        public TAnalysisFilterPanel()
        {
            mCodesEdit = new TextBox();
            mCodesEdit.Dock = DockStyle.Top;
            Controls.Add(mCodesEdit);
            mCodesEdit.TextChanged += delegate { if (OnChange != null && mCodesEdit.Focused) OnChange(this); };
        }

        /// <summary>The category of analysis codes the panel edits.</summary>
        public void SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum category)
        {
            mCategory = category;
        }

        public void SetCompanyShort(BaseWrapper.CompanyShort company)
        {
            mCompany = company;
        }

        /// <summary>Shows these codes.</summary>
        public void SetAnalysisCodesStringList(List<string> codes)
        {
            mCodesEdit.Text = codes == null ? "" : string.Join("; ", codes);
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
