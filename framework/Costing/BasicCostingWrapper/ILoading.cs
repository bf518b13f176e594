namespace BasicCostingWrapper
{
    /// <summary>
    /// A list holder that can fill itself with all objects of its company.
    /// </summary>
    public interface ILoading
    {
        void LoadAll();
    }
}
