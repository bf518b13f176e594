namespace BasicCostingWrapper
{
    /// <summary>
    /// One cell of a quantity analysis row: the quantity of a costing year (and plan variant) with its header.
    /// </summary>
    public class QuantityAnalysisColumn
    {
        public string ColumnHeader = "";
        public decimal Quantity;
        public string OidCostingYear = "";
        public string OidPlanVariant = "";
    }
}
