namespace BasicCostingWrapper
{
    /// <summary>
    /// The problem an allocation step met: none, nothing to allocate, no receiver with a quantity.
    /// </summary>
    public enum ErrorTextEnum
    {
        NoError,
        NoAmount,
        NoQuantity
    }
}
