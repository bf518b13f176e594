namespace BasicCostingWrapper
{
    /// <summary>
    /// The use of a cost type: posted (in use) or only statistical.
    /// </summary>
    public enum CTBTypeEnum
    {
        ctbtUse,
        ctbtStatistic
    }
}
