using System.Collections.Generic;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of allocation entries of a cost-centre sum that a list state reads.
    /// </summary>
    public class CostAllocationEntryCallback : VCallback<CostAllocationEntry>
    {
        public CostAllocationEntryCallback(IEnumerable<CostAllocationEntry> items)
        {
            AddRange(items);
            Finish();
        }
    }
}
