namespace BasicCostingWrapper
{
    /// <summary>
    /// The costing area a value belongs to: the actual figures or a plan (which has plan variants); direct
    /// bookings form an area of their own; All stands for every area in a filter.
    /// </summary>
    public enum CostingAreaTypeEnum
    {
        Actual,
        Plan,
        DirectBooking,
        All
    }
}
