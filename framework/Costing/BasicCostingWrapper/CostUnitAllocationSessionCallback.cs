using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of an allocation-run query (see VCallback).
    /// </summary>
    public class CostUnitAllocationSessionCallback : VCallback<CostUnitAllocationSession>
    {
    }
}
