using System.Collections.Generic;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One row of the multi-year analysis of a quantity: a cost centre or cost unit of one area, with a column per
    /// costing year (all rows carry the same columns).
    /// </summary>
    public class QuantityAnalysisRow
    {
        public string RowHeader = "";
        public CostingAreaTypeEnum CostingAreaType;
        public List<QuantityAnalysisColumn> Columns = new List<QuantityAnalysisColumn>();
    }
}
