namespace BasicCostingWrapper
{
    /// <summary>What a formula variable reads: costs of a cost type or a constant.</summary>
    public enum VariableTypeEnum
    {
        CostType,
        Constant
    }
}
