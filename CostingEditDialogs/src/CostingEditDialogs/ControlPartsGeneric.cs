namespace CostingEditDialogs
{
    /// <summary>
    /// Shared layout of the costing distribution grids.
    /// </summary>
    public class ControlPartsGeneric
    {
        /// <summary>
        /// The data columns of a distribution grid: the cost centre, its value, and the flag marking the
        /// active (reference) row.
        /// </summary>
        public enum DistributionType
        {
            CostCentre = 0,
            Value = 1,
            Active = 2
        }
    }
}
