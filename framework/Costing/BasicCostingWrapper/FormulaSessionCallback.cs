using System;
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>The result set of a session query.</summary>
    public class FormulaSessionCallback : VCallback<FormulaSession>
    {
    }
}
