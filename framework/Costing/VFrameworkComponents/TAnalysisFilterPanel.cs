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
