using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of the sums of an allocation run (see VCallback).
    /// </summary>
    public class CostUnitAllocationSumCallback : VCallback<CostUnitAllocationSum>
    {
    }
}
