namespace VCostingHelper
{
    /// <summary>
    /// The column layout of the value-list grids (code, description) and the "not found" index.
    /// </summary>
    public static class Module1
    {
        public const int CODE_COL = 0;
        public const int DESC_COL = 1;
        public const int NOT_FOUND = -1;
    }
}
