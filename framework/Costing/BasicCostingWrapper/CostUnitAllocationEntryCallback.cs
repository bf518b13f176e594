using VarCom10;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result set of the entries of an allocation step (see VCallback).
    /// </summary>
    public class CostUnitAllocationEntryCallback : VCallback<CostUnitAllocationEntry>
    {
    }
}
