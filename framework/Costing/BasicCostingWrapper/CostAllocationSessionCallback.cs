using System.Collections.Generic;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of allocation runs that a list state reads.
    /// </summary>
    public class CostAllocationSessionCallback : VCallback<CostAllocationSession>
    {
        public CostAllocationSessionCallback(IEnumerable<CostAllocationSession> items)
        {
            AddRange(items);
            Finish();
        }
    }
}
