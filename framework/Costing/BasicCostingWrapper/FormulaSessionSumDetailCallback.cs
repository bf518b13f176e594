using System;
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>The result set of a variable-breakdown query.</summary>
    public class FormulaSessionSumDetailCallback : VCallback<FormulaSessionSumDetail>
    {
    }
}
