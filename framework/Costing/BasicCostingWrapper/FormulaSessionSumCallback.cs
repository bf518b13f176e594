using System;
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>The result set of a session-amount query.</summary>
    public class FormulaSessionSumCallback : VCallback<FormulaSessionSum>
    {
    }
}
