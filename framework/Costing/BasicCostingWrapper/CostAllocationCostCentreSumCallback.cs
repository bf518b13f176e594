using System.Collections.Generic;
using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of cost-centre sums of an allocation run that a list state reads.
    /// </summary>
    public class CostAllocationCostCentreSumCallback : VCallback<CostAllocationCostCentreSum>
    {
        public CostAllocationCostCentreSumCallback(IEnumerable<CostAllocationCostCentreSum> items)
        {
            AddRange(items);
            Finish();
        }
    }
}
