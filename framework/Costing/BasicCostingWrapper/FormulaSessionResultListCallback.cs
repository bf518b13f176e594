using System;
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>The result set of the results of a session.</summary>
    public class FormulaSessionResultListCallback : VCallback<FormulaSessionResultList>
    {
    }
}
